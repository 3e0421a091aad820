/*
 * Groups print layout settings as string pairs: a top and a left value for each of five print
 * kinds, plus a coil style.
 */
namespace EVLALIO.GalviVan.Model
{
    public class PrintConfigBwy
    {
        public string SpecialTop { get; set; }
        public string SpecialLeft { get; set; }
        public string CommonTop { get; set; }
        public string CommonLeft { get; set; }
        public string VehicleTop { get; set; }
        public string VehicleLeft { get; set; }
        public string RollTop { get; set; }
        public string RollLeft { get; set; }
        public string UsedCarTop { get; set; }
        public string UsedCarLeft { get; set; }
        /// <summary>
        /// Has no top and left pair of its own.
        /// </summary>
        public string CoilStyle { get; set; }
    }
}
