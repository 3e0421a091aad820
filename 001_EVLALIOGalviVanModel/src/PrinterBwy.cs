/*
 * Holds per-role printer settings as strings, together with a compatibility-mode switch.
 */
namespace EVLALIO.GalviVan.Model
{
    /// <summary>
    /// Printer choices by role.
    /// </summary>
    public class PrinterBwy
    {
        public string listingPrinter { get; set; }

        public string invoicePrinter { get; set; }

        public string volumePrinter { get; set; }

        /// <summary>
        /// Kept as a single string rather than a collection.
        /// </summary>
        public string printerList { get; set; }

        public bool enableCompatibilityMode { get; set; }
    }
}
