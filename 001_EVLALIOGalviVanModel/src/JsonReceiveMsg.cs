/*
 * Holds a received message's values as plain strings, including dates and day counts, with no
 * parsing or validation.
 */
namespace EVLALIO.GalviVan.Model
{
    public class JsonReceiveMsg
    {
        public string Nsrmc { get; set; }
        public string ResetDays { get; set; }
        public string SkpEndDate { get; set; }
        public string VIPResetDays { get; set; }
        public string VIPEndDate { get; set; }
        public string Info { get; set; }        
    }
}
