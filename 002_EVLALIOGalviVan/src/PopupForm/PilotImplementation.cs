/*
 * Image popup derived from WeixinImg: setting PromotionTipsImg keeps the path and builds ImgUrl by
 * appending it to a fixed site prefix. The constructor relabels two inherited controls found by
 * name, and indexing [0] throws if either name is absent.
 */
namespace EVLALIO.GalviVan.PopupForm
{
    /// <summary>
    /// 启动开票软件前的推广弹窗：PromotionTipsImg 为网站上的图片相对路径（广告位 4）
    /// </summary>
    public class PilotImplementation : WeixinImg
    {
        private string promotionTipsImg;

        public string PromotionTipsImg
        {
            get { return promotionTipsImg; }
            set
            {
                promotionTipsImg = value;
                ImgUrl = "http://www.portal.example" + value;
            }
        }

        public PilotImplementation()
        {
            this.Controls.Find("lbl_title", true)[0].Text = "温馨提示";
            this.Controls.Find("label1", true)[0].Text = "";
        }
    }
}
