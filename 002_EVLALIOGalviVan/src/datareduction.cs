using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Windows.Forms;
using EVLALIO.Common;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 一键还原：取出所选备份（云端备份先下载），按插入的开票设备解压到开票软件目录
    /// </summary>
    public class datareduction : Form
    {
        public string id { get; set; }

        public string CompanyTax { get; set; }

        public string companyname { get; set; }

        public datareduction()
        {
            InitializeComponent();
        }

        private void datareduction_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            try
            {
                int totalcount = 0;
                DataTable dt = WebService.GetWebService.get_Backups_list(1, 1, " id=" + Utils.StrToInt(id, 0) + " and companytax='" + (CompanyTax ?? "").Replace("'", "''") + "' and companyname='" + (companyname ?? "").Replace("'", "''") + "'", "id desc", out totalcount);
                if (dt == null || dt.Rows.Count == 0)
                {
                    Finish("还原文件丢失，请联系管理人员！");
                    return;
                }
                string path = dt.Rows[0]["file_path"].ToString();
                if (dt.Rows[0]["backuptype"].ToString() == "1")
                {
                    Restore(path);
                    return;
                }
                //云端备份先下载到本地
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "kprjbf");
                string file = AppDomain.CurrentDomain.BaseDirectory + "kprjbf\\" + dt.Rows[0]["back_file_name"].ToString();
                WebClient wc = new WebClient();
                wc.DownloadFileCompleted += (s, a) =>
                {
                    if (a.Error != null)
                        Finish("还原失败，请联系管理人员！");
                    else
                        Restore(file);
                };
                wc.DownloadFileAsync(new Uri(new Uri("http://www.portal.example"), path), file);
            }
            catch (Exception)
            {
                Finish("还原失败，请联系管理人员！");
            }
        }

        /// <summary>
        /// 按插入的设备（与主窗体同一检测顺序：税控盘、金税盘、税务Ukey）还原；金税盘没有还原方法
        /// </summary>
        private void Restore(string file)
        {
            try
            {
                List<string> list = new List<string>();
                foreach (ManagementBaseObject device in new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity").Get())
                {
                    if (device["Name"] != null)
                        list.Add(device["Name"].ToString());
                }
                bool ok;
                if (list.Contains("NISEC TCG-01 USB Device"))
                    ok = new ReadSkp { Yunduanpath = file }.execHuanYuan();
                else if (!list.Contains("AISINO JSP shuikong USB Device") && list.Contains("ChinaTax SWUKey USB Device"))
                    ok = new ReadUkey { Yunduanpath = file }.execHuanYuan();
                else
                {
                    Finish("还原失败，请联系管理人员！");
                    return;
                }
                //失败时 execHuanYuan 已经提示
                Finish(ok ? "还原成功！" : null);
            }
            catch (Exception)
            {
                Finish("还原失败，请联系管理人员！");
            }
        }

        private void Finish(string msg)
        {
            lbl_msg.Text = msg ?? "还原失败";
            progressBar1.Visible = false;
            if (msg != null)
                MessageBox.Show(msg);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pnl_top = new Panel { BackColor = Color.FromArgb(38, 68, 247), Location = new Point(0, 0), Size = new Size(360, 40) };
            this.lbl_title = new Label { AutoSize = true, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.White, Location = new Point(22, 10), Text = "一键还原" };
            this.pnl_top.Controls.Add(this.lbl_title);
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, 39), Size = new Size(360, 111) };
            this.lbl_msg = new Label { Location = new Point(20, 20), Size = new Size(320, 22), Text = "正在还原，请稍候…", TextAlign = ContentAlignment.MiddleCenter };
            this.progressBar1 = new ProgressBar { Location = new Point(20, 60), Size = new Size(320, 20), Style = ProgressBarStyle.Marquee };
            this.panel1.Controls.AddRange(new Control[] { this.lbl_msg, this.progressBar1 });
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(360, 150);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_top);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "datareduction";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "一键还原";
            this.Shown += new EventHandler(this.datareduction_Shown);
        }

        private Panel pnl_top;
        private Label lbl_title;
        private Panel panel1;
        private Label lbl_msg;
        private ProgressBar progressBar1;
    }
}
