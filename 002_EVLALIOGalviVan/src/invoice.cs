/*
 * Holds one row of the e-invoice list. Every value, the date and the total amount included, is
 * kept as a string.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 电子发票列表行
    /// </summary>
    public class invoice
    {
        public string KPRQ { get; set; }
        public string GMF_MC { get; set; }
        public string GMF_NSRSBH { get; set; }
        public string XSF_MC { get; set; }
        public string XSF_NSRSBH { get; set; }
        public string FP_DM { get; set; }
        public string FP_HM { get; set; }
        public string JSHJ { get; set; }
        public string ORDER_NUM { get; set; }
        public string PDF_KEY { get; set; }
    }
}
