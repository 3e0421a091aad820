/*
 * Holds the fields of an electronic-invoice download request: nsrsbh, order_num, a long time value
 * and ck.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 电子发票下载请求
    /// </summary>
    public class PostData
    {
        public string nsrsbh { get; set; }
        public string order_num { get; set; }
        public long time { get; set; }
        public string ck { get; set; }
    }
}
