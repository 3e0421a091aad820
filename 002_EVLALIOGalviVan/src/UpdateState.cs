/*
 * Outcome of a version check: already latest, update optional, or update required.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 版本检查结果
    /// </summary>
    public enum UpdateState
    {
        Latest = 0,
        Optional = 1,
        Required = 2
    }
}
