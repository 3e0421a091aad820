/*
 * Dialog that collects a contact name and mobile number, sends an SMS code through
 * WebService.SendMsg, and submits all three with CrmUserId through UpdatePerson. isSendMsg and
 * countDown link the send button, its one-second timer and submit. Submit is refused until a send
 * has succeeded, and a successful update closes the dialog with OK.
 */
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
        /// <summary>
        /// Set on the first successful send and never cleared, so later submits need no new send.
        /// </summary>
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
            // A status of "0" counts as failure: the server's msg is shown and no countdown
            // starts, so the user can retry at once.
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
            // Decrements before display, so the first tick shows 59. After 60 ticks, about 60
            // seconds at 1000 ms, the button is re-enabled and the timer stopped.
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
                // An empty code only moves focus; no message is shown.
                txt_code.Focus();
            }
            else if (!isSendMsg)
            {
                MessageBox.Show("请先获取验证码!");
            }
            else
            {
                btn_submit.Enabled = false;
                // The code is trimmed, but name and mobile are sent as typed.
                string str = WebService.GetWebService.UpdatePerson(txt_code.Text.Trim(), CrmUserId, txt_Name.Text, txt_mobile.Text, "");
                lbl_info.Text = JsonHelper.GetString(str, "msg");
                btn_submit.Enabled = true;
                if (JsonHelper.GetString(str, "status") != "0")
                {
                    lbl_info.ForeColor = Color.Green;
                    // Refresh paints the green message now, because Thread.Sleep then blocks the
                    // UI thread for two seconds before the dialog closes.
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
            this.timer_countDown = new System.Windows.Forms.Timer(this.components);
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txt_Name = new TextBox();
            this.label2 = new Label();
            this.txt_mobile = new TextBox();
            this.btn_sendMsg = new Button();
            this.label3 = new Label();
            this.txt_code = new TextBox();
            this.lbl_info = new Label();
            this.btn_submit = MsgBox.CreateButton("提交", new EventHandler(this.btn_submit_Click));
            this.SuspendLayout();
            // 
            // timer_countDown
            // 
            this.timer_countDown.Interval = 1000;
            this.timer_countDown.Tick += new EventHandler(this.timer_countDown_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_Name);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_mobile);
            this.panel1.Controls.Add(this.btn_sendMsg);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txt_code);
            this.panel1.Controls.Add(this.lbl_info);
            this.panel1.Controls.Add(this.btn_submit);
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 23);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "联 系 人：";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new Point(100, 20);
            this.txt_Name.Size = new Size(270, 24);
            // 
            // label2
            // 
            this.label2.Location = new Point(20, 63);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "联系电话：";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new Point(100, 60);
            this.txt_mobile.Size = new Size(150, 24);
            // 
            // btn_sendMsg
            // 
            this.btn_sendMsg.Cursor = Cursors.Hand;
            this.btn_sendMsg.FlatStyle = FlatStyle.Flat;
            this.btn_sendMsg.Location = new Point(260, 58);
            this.btn_sendMsg.Size = new Size(110, 28);
            this.btn_sendMsg.Text = "发送验证码";
            this.btn_sendMsg.Click += new EventHandler(this.btn_sendMsg_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(20, 103);
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "验 证 码：";
            // 
            // txt_code
            // 
            this.txt_code.Location = new Point(100, 100);
            this.txt_code.Size = new Size(150, 24);
            // 
            // lbl_info
            // 
            this.lbl_info.ForeColor = Color.Red;
            this.lbl_info.Location = new Point(20, 138);
            this.lbl_info.Size = new Size(360, 20);
            this.lbl_info.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_submit
            // 
            this.btn_submit.Location = new Point(150, 175);
            this.btn_submit.Size = new Size(100, 32);
            // 
            // UpdateContactsInfo
            // 
            MsgBox.InitFrame(this, "UpdateContactsInfo", "完善开票人员信息", new Size(400, 270), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_close_Click));
            this.lbl_title.Text = "请完善开票人员信息";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposing components also disposes timer_countDown, which was created inside that
        /// container.
        /// </summary>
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
