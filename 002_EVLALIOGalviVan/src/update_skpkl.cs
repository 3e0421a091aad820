/*
 * Relabels the shared password dialog for the tax-control disk and sets info to the
 * default-password hint. Increase ignores the value passed to it.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 税控盘口令输入框
    /// </summary>
    public class update_skpkl : PopupForm.UpdatePwd
    {
        public update_skpkl()
        {
            this.lbl_title.Text = "税控盘口令";
            this.lbl_tip.Text = "请输入税控盘口令：";
            this.info = "如您尚未修改过税控盘口令，默认口令为：88888888";
        }

        /// <summary>
        /// 口令窗口进度（IncreaseHandle），无进度可显示
        /// </summary>
        public void Increase(int nValue)
        {
        }
    }
}
