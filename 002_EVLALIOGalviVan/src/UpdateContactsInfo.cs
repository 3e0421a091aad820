using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.Common;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 完善开票人员信息：联系人、手机号和短信验证码，与会员中心的联系人修改相同
    /// </summary>
    public class UpdateContactsInfo : Form
    {
        private bool isSendMsg = false;
        private int countDown = 60;

        public int CrmUserId { get; set; }

        public UpdateContactsInfo()
        {
            InitializeComponent();
        }

        private void btn_sendMsg_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_mobile.Text.Trim()))
            {
                txt_mobile.Focus();
                return;
            }
            string strResult = WebService.GetWebService.SendMsg(txt_mobile.Text);
            if (JsonHelper.GetString(strResult, "status") == "0")
            {
                new MsgBox { msgStr = JsonHelper.GetString(strResult, "msg") }.ShowDialog(this);
                return;
            }
            isSendMsg = true;
            btn_sendMsg.Enabled = false;
            countDown = 60;
            timer_countDown.Enabled = true;
        }

        private void timer_countDown_Tick(object sender, EventArgs e)
        {
            countDown--;
            btn_sendMsg.Text = "重新发送（" + countDown + "）";
            if (countDown == 0)
            {
                btn_sendMsg.Text = "发送验证码";
                btn_sendMsg.Enabled = true;
                timer_countDown.Enabled = false;
            }
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            lbl_info.ForeColor = Color.Red;
            if (string.IsNullOrEmpty(txt_Name.Text.Trim()))
            {
                lbl_info.Text = "请输入联系人姓名！";
                txt_Name.Focus();
            }
            else if (string.IsNullOrEmpty(txt_mobile.Text.Trim()))
            {
                lbl_info.Text = "请输入联系人手机号！";
                txt_mobile.Focus();
            }
            else if (string.IsNullOrEmpty(txt_code.Text.Trim()))
            {
                txt_code.Focus();
            }
            else if (!isSendMsg)
            {
                MessageBox.Show("请先获取验证码!");
            }
            else
            {
                btn_submit.Enabled = false;
                string str = WebService.GetWebService.UpdatePerson(txt_code.Text.Trim(), CrmUserId, txt_Name.Text, txt_mobile.Text, "");
                lbl_info.Text = JsonHelper.GetString(str, "msg");
                btn_submit.Enabled = true;
                if (JsonHelper.GetString(str, "status") != "0")
                {
                    lbl_info.ForeColor = Color.Green;
                    lbl_info.Refresh();
                    Thread.Sleep(2000);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_countDown = new System.Windows.Forms.Timer(this.components) { Interval = 1000 };
            this.timer_countDown.Tick += new EventHandler(this.timer_countDown_Tick);
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(400, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "请完善开票人员信息" };
            this.btn_close = new PictureBox { Cursor = Cursors.Hand, Image = Properties.Resources.btn_close, Location = new Point(360, 5), Size = new Size(30, 30), SizeMode = PictureBoxSizeMode.CenterImage };
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.pnl_top.Controls.AddRange(new Control[] { this.lbl_title, this.btn_close });
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(400, 231) };
            this.label1 = new Label { Location = new Point(20, 23), Size = new Size(80, 20), Text = "联 系 人：" };
            this.txt_Name = new TextBox { Location = new Point(100, 20), Size = new Size(270, 24) };
            this.label2 = new Label { Location = new Point(20, 63), Size = new Size(80, 20), Text = "联系电话：" };
            this.txt_mobile = new TextBox { Location = new Point(100, 60), Size = new Size(150, 24) };
            this.btn_sendMsg = new Button { Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, Location = new Point(260, 58), Size = new Size(110, 28), Text = "发送验证码" };
            this.btn_sendMsg.Click += new EventHandler(this.btn_sendMsg_Click);
            this.label3 = new Label { Location = new Point(20, 103), Size = new Size(80, 20), Text = "验 证 码：" };
            this.txt_code = new TextBox { Location = new Point(100, 100), Size = new Size(150, 24) };
            this.lbl_info = new Label { ForeColor = Color.Red, Location = new Point(20, 138), Size = new Size(360, 20), TextAlign = ContentAlignment.MiddleCenter };
            this.btn_submit = new Button { BackColor = Color.FromArgb(38, 68, 247), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Location = new Point(150, 175), Size = new Size(100, 32), Text = "提交" };
            this.btn_submit.Click += new EventHandler(this.btn_submit_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txt_Name, this.label2, this.txt_mobile, this.btn_sendMsg, this.label3, this.txt_code, this.lbl_info, this.btn_submit });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 270);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UpdateContactsInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "完善开票人员信息";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer_countDown;
        private Panel pnl_top;
        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label label1;
        private TextBox txt_Name;
        private Label label2;
        private TextBox txt_mobile;
        private Button btn_sendMsg;
        private Label label3;
        private TextBox txt_code;
        private Label lbl_info;
        private Button btn_submit;
    }
}
