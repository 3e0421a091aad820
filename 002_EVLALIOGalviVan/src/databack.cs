/*
 * Runs the backup on a worker thread once the window is shown, so the marquee bar keeps moving.
 * When the backup returns or fails, the worker posts Close back to the UI thread with BeginInvoke.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 退出时备份开票数据：按设备类型（1 税控盘，2 金税盘，3 税务Ukey）备份，完成后自行关闭。
    /// 一键还原（datareduction）用同一窗口：标题、提示文字和滚动的进度条。
    /// </summary>
    public class databack : Form
    {
        public Model.User UserInfo { get; set; }

        public databack()
        {
            InitializeComponent();
        }

        protected virtual void databack_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // A null UserInfo or a DiskType other than 1, 2 or 3 backs up nothing. Every
                    // exception is swallowed, so the window always closes.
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
            // As a background thread it cannot keep the process alive after the application's last
            // foreground thread ends.
            thread.IsBackground = true;
            thread.Start();
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.panel1 = new Panel();
            this.lbl_msg = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Controls.Add(this.progressBar1);
            // 
            // lbl_msg
            // 
            this.lbl_msg.Location = new Point(20, 20);
            this.lbl_msg.Size = new Size(320, 22);
            this.lbl_msg.Text = "正在备份开票数据，请稍候…";
            this.lbl_msg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(20, 60);
            this.progressBar1.Size = new Size(320, 20);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            // 
            // databack
            // 
            MsgBox.InitFrame(this, "databack", "数据备份", new Size(360, 150), this.panel1, this.lbl_title, null, null);
            this.Shown += new EventHandler(this.databack_Shown);
            this.ResumeLayout(false);
        }

        protected Label lbl_title;
        private Panel panel1;
        protected Label lbl_msg;
        protected ProgressBar progressBar1;
    }
}
