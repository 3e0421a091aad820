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
            string model = JsonHelper.GetString(WebService.GetWebService.get_article_model(Id, "message_notify"), "model");
            lbl_infoTitle.Text = JsonHelper.GetString(JsonHelper.GetString(model, "fields"), "title");
            WebService.GetWebService.add_read_article(Id, 14, ReadCompanyName);
            wb_content.Navigate("http://portal.example/galvivan/contentinfo.aspx?channel_id=14&article_id=" + Id);
            if (showTimeNumber > 0)
            {
                btn_close.Enabled = false;
                btn_ok.Enabled = false;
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
            Main main = this.Owner as Main;
            if (main != null)
            {
                main.gotoPayment(TaxNo);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_countDown = new System.Windows.Forms.Timer(this.components) { Interval = 1000 };
            this.timer_countDown.Tick += new EventHandler(this.timer_countDown_Tick);
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(600, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "消息详情" };
            this.btn_close = new PictureBox { Cursor = Cursors.Hand, Image = Properties.Resources.btn_close, Location = new Point(560, 5), Size = new Size(30, 30), SizeMode = PictureBoxSizeMode.CenterImage };
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.pnl_top.Controls.AddRange(new Control[] { this.lbl_title, this.btn_close });
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(600, 421) };
            this.lbl_infoTitle = new Label { Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), Location = new Point(10, 10), Size = new Size(578, 30), TextAlign = ContentAlignment.MiddleCenter };
            this.wb_content = new System.Windows.Forms.WebBrowser { Location = new Point(10, 45), Size = new Size(578, 315) };
            this.btn_pay = new Button { BackColor = Color.FromArgb(255, 102, 0), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Location = new Point(180, 375), Size = new Size(110, 32), Text = "立即缴费", Visible = false };
            this.btn_pay.Click += new EventHandler(this.btn_pay_Click);
            this.btn_ok = new Button { BackColor = Color.FromArgb(38, 68, 247), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Location = new Point(310, 375), Size = new Size(110, 32), Text = "关闭" };
            this.btn_ok.Click += new EventHandler(this.btn_close_Click);
            this.panel1.Controls.AddRange(new Control[] { this.lbl_infoTitle, this.wb_content, this.btn_pay, this.btn_ok });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(600, 460);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InfoDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "消息详情";
            this.Load += new EventHandler(this.InfoDetails_Load);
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
        private Label lbl_infoTitle;
        private System.Windows.Forms.WebBrowser wb_content;
        private Button btn_pay;
        private Button btn_ok;
    }
}
