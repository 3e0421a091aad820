/*
 * Reuses the WeixinImg dialog with a new caption. Just before loading, it points ImgUrl at the
 * first portal image of banner type 3.
 */
using System;
using System.Data;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.PopupForm;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 查看开票视频：显示公众号二维码（广告位 3 的第一张图片）
    /// </summary>
    public class wx_code : WeixinImg
    {
        public wx_code()
        {
            // Find searches child controls recursively. If no control named label1 exists,
            // indexing the empty result throws.
            this.Controls.Find("label1", true)[0].Text = "请扫码关注公众号，查看开票视频";
        }

        protected override void OnLoad(EventArgs e)
        {
            DataTable bannerList = WebService.GetWebService.get_banner_list(3);
            // ImgUrl is set before base.OnLoad runs. When the call returns null or no rows, ImgUrl
            // keeps its previous value.
            if (bannerList != null && bannerList.Rows.Count != 0)
                ImgUrl = "http://www.portal.example" + bannerList.Rows[0]["file_path"].ToString();
            base.OnLoad(e);
        }
    }
}
