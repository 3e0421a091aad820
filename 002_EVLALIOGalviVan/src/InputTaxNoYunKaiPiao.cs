/*
 * Reuses the inherited input dialog to ask for a tax number in plain text.
 */
namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 云开票：未读到开票设备时输入纳税人识别号（与口令框同一窗口，明文输入）
    /// </summary>
    public class InputTaxNoYunKaiPiao : PopupForm.UpdatePwd
    {
        public string TaxNo
        {
            // Leading and trailing spaces are dropped before the value is returned.
            get { return TextBoxValue.Trim(); }
        }

        public InputTaxNoYunKaiPiao()
        {
            this.lbl_title.Text = "云开票";
            this.lbl_tip.Text = "请输入纳税人识别号：";
            // A PasswordChar of '\0' turns off masking, so typed characters are visible.
            this.txt_pwd.PasswordChar = '\0';
        }
    }
}
