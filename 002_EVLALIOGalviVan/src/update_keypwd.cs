/*
 * Relabels the shared password dialog to ask for the certificate password. Increase has an empty
 * body, so any value passed to it is ignored.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 数字证书口令输入框
    /// </summary>
    public class update_keypwd : PopupForm.UpdatePwd
    {
        public update_keypwd()
        {
            this.lbl_title.Text = "数字证书口令";
            this.lbl_tip.Text = "请输入数字证书口令：";
        }

        /// <summary>
        /// 口令窗口进度（IncreaseHandle），无进度可显示
        /// </summary>
        public void Increase(int nValue)
        {
        }
    }
}
