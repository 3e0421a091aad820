/*
 * Downloads one file in the background as soon as the form loads, shows progress, then opens the
 * file and closes itself. OnLoad wires the WebClient events and starts the transfer. The progress
 * and completion handlers update the UI and finish up, and the close button cancels. FilePath is
 * set in OnLoad, so it is null until the form has been shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 文件下载：打开即下载 url 到临时目录的 download 文件夹，完成后启动下载的安装程序并关闭。
    /// 窗口标题“文件下载”，调用处用 FindWindow 按此标题防止重复打开。
    /// </summary>
    public class DownloadForm : Form
    {
        private string url;
        /// <summary>
        /// One client per form; it is disposed in the completion handler, so each form downloads
        /// only once.
        /// </summary>
        private WebClient client = new WebClient();

        /// <summary>
        /// 下载保存的文件
        /// </summary>
        public string FilePath { get; private set; }

        public DownloadForm(string url)
        {
            this.url = url;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string dir = Path.Combine(Path.GetTempPath(), "download");
            Directory.CreateDirectory(dir);
            // Only the last segment of the URL path is used, so a query string is ignored and an
            // earlier file with the same name is overwritten.
            FilePath = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
            lbl_file.Text = "正在下载：" + Path.GetFileName(FilePath);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            // The download starts on the UI thread, so its events are raised there and the
            // handlers can touch controls directly.
            client.DownloadFileAsync(new Uri(url), FilePath);
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            // Integer division: 1,536,000 bytes shows as 1500 KB.
            lbl_progress.Text = string.Format("{0} KB / {1} KB", e.BytesReceived / 1024, e.TotalBytesToReceive / 1024);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Runs on success, error and cancel alike; a cancel returns early because
            // btn_close_Click already closes the form.
            client.Dispose();
            if (e.Cancelled)
                return;
            if (e.Error != null)
            {
                new MsgBox { msgStr = "下载失败，请稍后再试！\r\n" + e.Error.Message }.ShowDialog(this);
            }
            else
            {
                try
                {
                    // Process.Start opens the file with its shell association; a failure to start
                    // is ignored and the form still closes.
                    Process.Start(FilePath);
                }
                catch (Exception)
                {
                }
            }
            this.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Cancelling raises DownloadFileCompleted with Cancelled set, which skips opening the
            // file.
            client.CancelAsync();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.lbl_file = new Label();
            this.progressBar1 = new ProgressBar();
            this.lbl_progress = new Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_file);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lbl_progress);
            // 
            // lbl_file
            // 
            this.lbl_file.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_file.Location = new Point(20, 15);
            this.lbl_file.Size = new Size(358, 24);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(20, 45);
            this.progressBar1.Size = new Size(358, 22);
            // 
            // lbl_progress
            // 
            this.lbl_progress.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_progress.ForeColor = Color.DimGray;
            this.lbl_progress.Location = new Point(20, 75);
            this.lbl_progress.Size = new Size(358, 22);
            // 
            // DownloadForm（下载时在任务栏显示）
            // 
            MsgBox.InitFrame(this, "DownloadForm", "文件下载", new Size(400, 160), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_close_Click));
            this.ShowInTaskbar = true;
            this.ResumeLayout(false);
        }

        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label lbl_file;
        private ProgressBar progressBar1;
        private Label lbl_progress;
    }
}
