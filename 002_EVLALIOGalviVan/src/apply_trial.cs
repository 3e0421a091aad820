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
            if (!WebService.GetWebService.add_apply_trial(channelName, articleId, companyName, taxNo, txt_Name.Text.Trim(), txt_mobile.Text.Trim()))
            {
                new MsgBox { msgStr = "系统异常，请稍后再试！" }.ShowDialog(this);
                return;
            }
            new MsgBox { msgStr = "申请成功，我们的工作人员会尽快与您联系！" }.ShowDialog(this);
            this.DialogResult = DialogResult.OK;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(360, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "申请试用" };
            this.btn_close = new PictureBox { Cursor = Cursors.Hand, Image = Properties.Resources.btn_close, Location = new Point(320, 5), Size = new Size(30, 30), SizeMode = PictureBoxSizeMode.CenterImage };
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.pnl_top.Controls.AddRange(new Control[] { this.lbl_title, this.btn_close });
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(360, 171) };
            this.label1 = new Label { Location = new Point(20, 27), Size = new Size(80, 20), Text = "联 系 人：" };
            this.txt_Name = new TextBox { Location = new Point(100, 24), Size = new Size(220, 24) };
            this.label2 = new Label { Location = new Point(20, 67), Size = new Size(80, 20), Text = "联系电话：" };
            this.txt_mobile = new TextBox { Location = new Point(100, 64), Size = new Size(220, 24) };
            this.btn_submit = new Button { BackColor = Color.FromArgb(38, 68, 247), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Location = new Point(130, 115), Size = new Size(100, 32), Text = "提交申请" };
            this.btn_submit.Click += new EventHandler(this.btn_submit_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txt_Name, this.label2, this.txt_mobile, this.btn_submit });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(360, 210);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "apply_trial";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "申请试用";
        }

        private Panel pnl_top;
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
