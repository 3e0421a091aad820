namespace Returnmsg
{
    /// <summary>
    /// 税控盘返回信息
    /// </summary>
    public class SKPReturnMessage
    {
    }
}
