/*
 * Fixed numeric channel ids; renumbering a member changes the id it stands for.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 频道编号
    /// </summary>
    public enum E_CHANNEL_NAME
    {
        News = 9,
        product_center = 13,
        enterprise_finance = 15
    }
}
