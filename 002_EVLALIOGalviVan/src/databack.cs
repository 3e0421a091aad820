using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 退出时备份开票数据：按设备类型（1 税控盘，2 金税盘，3 税务Ukey）备份，完成后自行关闭
    /// </summary>
    public class databack : Form
    {
        public Model.User UserInfo { get; set; }

        public databack()
        {
            InitializeComponent();
        }

        private void databack_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (UserInfo.DiskType == 1)
                        new ReadSkp().BackupData(UserInfo);
                    else if (UserInfo.DiskType == 2)
                        new ReadJsp().BackupData(UserInfo);
                    else if (UserInfo.DiskType == 3)
                        new ReadUkey().BackupData(UserInfo);
                }
                catch (Exception)
                {
                }
                this.BeginInvoke(new Action(this.Close));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void InitializeComponent()
        {
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(360, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "数据备份" };
            this.pnl_top.Controls.Add(this.lbl_title);
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(360, 111) };
            this.lbl_msg = new Label { Location = new Point(20, 20), Size = new Size(320, 22), Text = "正在备份开票数据，请稍候…", TextAlign = ContentAlignment.MiddleCenter };
            this.progressBar1 = new ProgressBar { Location = new Point(20, 60), Size = new Size(320, 20), Style = ProgressBarStyle.Marquee };
            this.panel1.Controls.AddRange(new Control[] { this.lbl_msg, this.progressBar1 });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(360, 150);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "databack";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据备份";
            this.Shown += new EventHandler(this.databack_Shown);
        }

        private Panel pnl_top;
        private Label lbl_title;
        private Panel panel1;
        private Label lbl_msg;
        private ProgressBar progressBar1;
    }
}
