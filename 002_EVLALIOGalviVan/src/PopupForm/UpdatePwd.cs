/*
 * Modal password prompt framed by MsgBox.InitFrame: the caller sets Type, MsgStr and info, shows
 * the dialog, and on OK reads TextBoxValue. OnLoad applies the properties, and btn_ok refuses
 * empty input, writing a red hint instead of closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVLALIO.GalviVan.PopupForm
{
    /// <summary>
    /// 口令输入框：Type=1 为设备（UKey）口令；MsgStr、info 为输入框下方的提示行。
    /// 【确定】在已输入时返回 OK，【取消】或关闭返回 Cancel。
    /// </summary>
    public class UpdatePwd : Form
    {
        /// <summary>
        /// 1：设备口令
        /// </summary>
        public int Type { get; set; }

        public string MsgStr { get; set; }

        public string info { get; set; }

        /// <summary>
        /// 输入的口令
        /// </summary>
        public string TextBoxValue
        {
            // Returns the raw text untrimmed, though the empty check trims.
            get { return txt_pwd.Text; }
        }

        public UpdatePwd()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Type == 1)
            {
                lbl_title.Text = "设备口令";
                lbl_tip.Text = "请输入设备口令：";
            }
            lbl_info.Text = info;
            lbl_msg.Text = MsgStr;
            base.OnLoad(e);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txt_pwd.Text.Trim() == "")
            {
                // Reuses the prompt text as the error: 请输入设备口令： loses its full-width colon and
                // gains ！, giving 请输入设备口令！.
                lbl_info.Text = lbl_tip.Text.TrimEnd('：') + "！";
                txt_pwd.Focus();
                return;
            }
            // Setting DialogResult ends ShowDialog; no Close is called, so this only closes a
            // modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.lbl_tip = new Label();
            this.txt_pwd = new TextBox();
            this.lbl_info = new Label();
            this.lbl_msg = new Label();
            this.btn_ok = MsgBox.CreateButton("确定", new EventHandler(this.btn_ok_Click));
            this.btn_cancel = MsgBox.CreateButton("取消", new EventHandler(this.btn_cancel_Click));
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_tip);
            this.panel1.Controls.Add(this.txt_pwd);
            this.panel1.Controls.Add(this.lbl_info);
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_cancel);
            // 
            // lbl_tip
            // 
            this.lbl_tip.AutoSize = true;
            this.lbl_tip.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_tip.Location = new Point(20, 15);
            this.lbl_tip.Text = "请输入口令：";
            // 
            // txt_pwd
            // 
            this.txt_pwd.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.txt_pwd.Location = new Point(20, 42);
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new Size(338, 26);
            // 
            // lbl_info
            // 
            this.lbl_info.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_info.ForeColor = Color.Red;
            this.lbl_info.Location = new Point(20, 76);
            this.lbl_info.Size = new Size(338, 36);
            // 
            // lbl_msg
            // 
            this.lbl_msg.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_msg.ForeColor = Color.DimGray;
            this.lbl_msg.Location = new Point(20, 114);
            this.lbl_msg.Size = new Size(338, 36);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(168, 155);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = Color.DarkGray;
            this.btn_cancel.Location = new Point(268, 155);
            // 
            // UpdatePwd
            // 
            MsgBox.InitFrame(this, "UpdatePwd", "口令验证", new Size(380, 240), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_cancel_Click));
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ResumeLayout(false);
        }

        protected Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        protected Label lbl_tip;
        protected TextBox txt_pwd;
        private Label lbl_info;
        private Label lbl_msg;
        private Button btn_ok;
        private Button btn_cancel;
    }
}
