using System;
using System.Drawing;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 企业信息：插入设备的企业在服务系统中未找到时的提示
    /// </summary>
    public class EnterpriseInfo : Form
    {
        public EnterpriseInfo(string nsrmc, string nsrsbh, int diskType)
        {
            InitializeComponent();
            lbl_nsrmc.Text = "企业名称：" + nsrmc;
            lbl_nsrsbh.Text = "纳税人识别号：" + nsrsbh;
            lbl_diskType.Text = "开票设备：" + (diskType == 1 ? "税控盘" : diskType == 2 ? "金税盘" : diskType == 3 ? "税务Ukey" : "");
            lbl_msg.Text = "未找到您的企业信息，该企业尚未录入服务系统，请联系服务单位，电话：" + ApplicationConfig.KeFuTel;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(400, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "企业信息" };
            this.btn_close = new PictureBox { Cursor = Cursors.Hand, Image = Properties.Resources.btn_close, Location = new Point(360, 5), Size = new Size(30, 30), SizeMode = PictureBoxSizeMode.CenterImage };
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.pnl_top.Controls.AddRange(new Control[] { this.lbl_title, this.btn_close });
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(400, 221) };
            this.lbl_nsrmc = new Label { Location = new Point(20, 20), Size = new Size(360, 20) };
            this.lbl_nsrsbh = new Label { Location = new Point(20, 48), Size = new Size(360, 20) };
            this.lbl_diskType = new Label { Location = new Point(20, 76), Size = new Size(360, 20) };
            this.lbl_msg = new Label { ForeColor = Color.Red, Location = new Point(20, 108), Size = new Size(360, 50) };
            this.btn_ok = new Button { BackColor = Color.FromArgb(38, 68, 247), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Location = new Point(150, 170), Size = new Size(100, 32), Text = "我知道了" };
            this.btn_ok.Click += new EventHandler(this.btn_close_Click);
            this.panel1.Controls.AddRange(new Control[] { this.lbl_nsrmc, this.lbl_nsrsbh, this.lbl_diskType, this.lbl_msg, this.btn_ok });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 260);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "EnterpriseInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "企业信息";
        }

        private Panel pnl_top;
        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label lbl_nsrmc;
        private Label lbl_nsrsbh;
        private Label lbl_diskType;
        private Label lbl_msg;
        private Button btn_ok;
    }
}
