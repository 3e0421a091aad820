/*
 * Reuses the backup window to restore one backup. When the window is shown, it fetches the backup
 * row matching id, tax number and company name. A local backup is restored from its path at once.
 * A cloud backup is first downloaded into the kprjbf folder beside the program and restored when
 * the download completes. The restore routine is picked by the device names WMI reports. Every
 * path ends in Finish, which shows the outcome and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net;
using System.Windows.Forms;
using EVLALIO.Common;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 一键还原：取出所选备份（云端备份先下载），按插入的开票设备解压到开票软件目录；窗口与数据备份相同
    /// </summary>
    public class datareduction : databack
    {
        public string id { get; set; }

        public string CompanyTax { get; set; }

        public string companyname { get; set; }

        public datareduction()
        {
            this.lbl_title.Text = "一键还原";
            this.lbl_msg.Text = "正在还原，请稍候…";
            this.Name = "datareduction";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "一键还原";
        }

        /// <summary>
        /// The base InitializeComponent wires Shown to this virtual method, so this override runs
        /// instead of the threaded backup. Everything up to the download runs on the UI thread and
        /// blocks it.
        /// </summary>
        protected override void databack_Shown(object sender, EventArgs e)
        {
            // Paints the window and its new texts before the blocking web service call.
            this.Refresh();
            try
            {
                int totalcount = 0;
                // id becomes an int, or 0 when it is not a number. Single quotes in the names are
                // doubled, so companyname A'B is sent as 'A''B'. Only the first row is asked for,
                // newest id first.
                DataTable dt = WebService.GetWebService.get_Backups_list(1, 1, " id=" + Utils.StrToInt(id, 0) + " and companytax='" + (CompanyTax ?? "").Replace("'", "''") + "' and companyname='" + (companyname ?? "").Replace("'", "''") + "'", "id desc", out totalcount);
                if (dt == null || dt.Rows.Count == 0)
                {
                    Finish("还原文件丢失，请联系管理人员！");
                    return;
                }
                string path = dt.Rows[0]["file_path"].ToString();
                // Only backuptype "1" restores straight from file_path. Any other value is treated
                // as a cloud backup and downloaded first.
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
                // path is resolved against the portal address. A path starting with / replaces the
                // whole base path, and a path that is already a full URL replaces the host too.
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
                // Collects the display names of all Plug and Play devices. The checks below
                // compare these names exactly, case included.
                foreach (ManagementBaseObject device in new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity").Get())
                {
                    if (device["Name"] != null)
                        list.Add(device["Name"].ToString());
                }
                bool ok;
                // A 税控盘 is chosen even when other devices are also plugged in. A Ukey is used only
                // when no 金税盘 is present. So a 金税盘, alone or with a Ukey, ends in the failure
                // branch.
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

        /// <summary>
        /// A null msg means the failure was already reported. The label then reads 还原失败, no message
        /// box is shown, and the window still closes.
        /// </summary>
        private void Finish(string msg)
        {
            lbl_msg.Text = msg ?? "还原失败";
            progressBar1.Visible = false;
            if (msg != null)
                MessageBox.Show(msg);
            // MessageBox.Show blocks until it is dismissed, so the window closes only after the
            // user has read the message.
            this.Close();
        }
    }
}
