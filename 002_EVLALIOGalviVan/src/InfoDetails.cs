/*
 * Shows one message. On load it fetches the title, marks the message read for ReadCompanyName and
 * loads the body into an embedded browser. Id, ReadCompanyName, IsShowBtn and TaxNo must be set
 * before the form is shown, because the Load handler reads them. When showTimeNumber is positive,
 * both close buttons stay disabled while a one-second timer counts down, and they are enabled
 * again when it reaches zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVLALIO.Common;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 消息详情：显示一条未读消息并记为已读；showTimeNumber 秒内不能关闭
    /// </summary>
    public class InfoDetails : Form
    {
        /// <summary>
        /// Seconds left before the form may be closed; decremented on each timer tick.
        /// </summary>
        private int showTimeNumber;

        public int Id { get; set; }

        public string ReadCompanyName { get; set; }

        /// <summary>
        /// 是否显示【立即缴费】按钮
        /// </summary>
        public bool IsShowBtn { get; set; }

        public string TaxNo { get; set; }

        public InfoDetails(int showTimeNumber)
        {
            InitializeComponent();
            this.showTimeNumber = showTimeNumber;
        }

        private void InfoDetails_Load(object sender, EventArgs e)
        {
            btn_pay.Visible = IsShowBtn;
            // Nested read: a reply such as {"model":{"fields":{"title":"T"}}} yields the model
            // object as text, then fields, then "T".
            string model = JsonHelper.GetString(WebService.GetWebService.get_article_model(Id, "message_notify"), "model");
            lbl_infoTitle.Text = JsonHelper.GetString(JsonHelper.GetString(model, "fields"), "title");
            // The message is marked read as soon as the form loads, before any countdown ends; 14
            // is also the channel id in the content URL below, so the two must change together.
            WebService.GetWebService.add_read_article(Id, 14, ReadCompanyName);
            wb_content.Navigate("http://portal.example/galvivan/contentinfo.aspx?channel_id=14&article_id=" + Id);
            if (showTimeNumber > 0)
            {
                btn_close.Enabled = false;
                btn_ok.Enabled = false;
                // Example: 5 shows 关闭（5）, and each tick lowers the number; the fifth tick restores
                // 关闭 and enables both buttons.
                btn_ok.Text = "关闭（" + showTimeNumber + "）";
                timer_countDown.Enabled = true;
            }
        }

        private void timer_countDown_Tick(object sender, EventArgs e)
        {
            showTimeNumber--;
            btn_ok.Text = "关闭（" + showTimeNumber + "）";
            if (showTimeNumber <= 0)
            {
                timer_countDown.Enabled = false;
                btn_ok.Text = "关闭";
                btn_ok.Enabled = true;
                btn_close.Enabled = true;
            }
        }

        private void btn_pay_Click(object sender, EventArgs e)
        {
            // gotoPayment is called only when the owner is a Main; otherwise the form just returns
            // OK.
            Main main = this.Owner as Main;
            if (main != null)
            {
                main.gotoPayment(TaxNo);
            }
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_countDown = new System.Windows.Forms.Timer(this.components);
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.lbl_infoTitle = new Label();
            this.wb_content = new System.Windows.Forms.WebBrowser();
            this.btn_pay = MsgBox.CreateButton("立即缴费", new EventHandler(this.btn_pay_Click));
            this.btn_ok = MsgBox.CreateButton("关闭", new EventHandler(this.btn_close_Click));
            this.SuspendLayout();
            // 
            // timer_countDown
            // 
            this.timer_countDown.Interval = 1000;
            this.timer_countDown.Tick += new EventHandler(this.timer_countDown_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_infoTitle);
            this.panel1.Controls.Add(this.wb_content);
            this.panel1.Controls.Add(this.btn_pay);
            this.panel1.Controls.Add(this.btn_ok);
            // 
            // lbl_infoTitle
            // 
            this.lbl_infoTitle.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_infoTitle.Location = new Point(10, 10);
            this.lbl_infoTitle.Size = new Size(578, 30);
            this.lbl_infoTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // wb_content
            // 
            this.wb_content.Location = new Point(10, 45);
            this.wb_content.Size = new Size(578, 315);
            // 
            // btn_pay
            // 
            this.btn_pay.BackColor = Color.FromArgb(255, 102, 0);
            this.btn_pay.Location = new Point(180, 375);
            this.btn_pay.Size = new Size(110, 32);
            this.btn_pay.Visible = false;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(310, 375);
            this.btn_ok.Size = new Size(110, 32);
            // 
            // InfoDetails
            // 
            MsgBox.InitFrame(this, "InfoDetails", "消息详情", new Size(600, 460), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_close_Click));
            this.Load += new EventHandler(this.InfoDetails_Load);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns timer_countDown, so the timer is disposed with the form.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer_countDown;
        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label lbl_infoTitle;
        private System.Windows.Forms.WebBrowser wb_content;
        private Button btn_pay;
        private Button btn_ok;
    }
}
