using System;

namespace EVLALIO.GalviVan.Model
{
    /// <summary>
    /// 文章广告、app链接跳转、浏览器链接跳转
    /// </summary>
    public class JumpLink
    {
        /// <summary>
        /// 1:浏览器，2：文章 3：App链接
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string UrlLink { get; set; }
        /// <summary>
        /// 频道ID
        /// </summary>
        public int ChannelId { get; set; }
        /// <summary>
        /// 文章ID
        /// </summary>
        public int ArticleId { get; set; }
    }
}
