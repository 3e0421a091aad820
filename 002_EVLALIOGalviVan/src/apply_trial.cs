/*
 * Trial-application dialog: the caller passes channel, article id, company and tax number, which
 * are kept for submit, plus a contact name and mobile that prefill the text boxes. Submit
 * validates both boxes, calls add_apply_trial and reports the outcome in a MsgBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 申请试用：填写联系人和手机号后提交试用申请
    /// </summary>
    public class apply_trial : Form
    {
        private string channelName;
        private int articleId;
        private string companyName;
        private string taxNo;

        public apply_trial(string channelName, int articleId, string companyName, string taxNo, string contactName, string mobile)
        {
            InitializeComponent();
            this.channelName = channelName;
            this.articleId = articleId;
            this.companyName = companyName;
            this.taxNo = taxNo;
            // Must follow InitializeComponent, which creates the text boxes.
            txt_Name.Text = contactName;
            txt_mobile.Text = mobile;
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_Name.Text.Trim()))
            {
                new MsgBox { msgStr = "请输入联系人姓名！" }.ShowDialog(this);
                txt_Name.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txt_mobile.Text.Trim()))
            {
                new MsgBox { msgStr = "请输入联系人手机号！" }.ShowDialog(this);
                txt_mobile.Focus();
                return;
            }
            // Both values are trimmed before sending. A false result keeps this dialog open so the
            // user can resubmit.
            if (!WebService.GetWebService.add_apply_trial(channelName, articleId, companyName, taxNo, txt_Name.Text.Trim(), txt_mobile.Text.Trim()))
            {
                new MsgBox { msgStr = "系统异常，请稍后再试！" }.ShowDialog(this);
                return;
            }
            new MsgBox { msgStr = "申请成功，我们的工作人员会尽快与您联系！" }.ShowDialog(this);
            // Set only after the success message has been dismissed, which ends ShowDialog with
            // OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closes without setting a result, so only a successful submit yields OK.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txt_Name = new TextBox();
            this.label2 = new Label();
            this.txt_mobile = new TextBox();
            this.btn_submit = MsgBox.CreateButton("提交申请", new EventHandler(this.btn_submit_Click));
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_Name);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_mobile);
            this.panel1.Controls.Add(this.btn_submit);
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 27);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "联 系 人：";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new Point(100, 24);
            this.txt_Name.Size = new Size(220, 24);
            // 
            // label2
            // 
            this.label2.Location = new Point(20, 67);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "联系电话：";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new Point(100, 64);
            this.txt_mobile.Size = new Size(220, 24);
            // 
            // btn_submit
            // 
            this.btn_submit.Location = new Point(130, 115);
            this.btn_submit.Size = new Size(100, 32);
            // 
            // apply_trial
            // 
            MsgBox.InitFrame(this, "apply_trial", "申请试用", new Size(360, 210), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_close_Click));
            this.ResumeLayout(false);
        }

        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label label1;
        private TextBox txt_Name;
        private Label label2;
        private TextBox txt_mobile;
        private Button btn_submit;
    }
}
