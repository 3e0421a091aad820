namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 口令窗口进度
    /// </summary>
    public delegate void IncreaseHandle(int nValue);
}
