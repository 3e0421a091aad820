/*
 * Works with the desktop invoicing software in three ways. It reads the taxpayer code, machine
 * number and area code from a data folder through a native library. It launches the program from
 * its uninstall registry entry or offers the installer. It also backs up the current device's
 * database. BackupData finds the install folder by tax number, zips Bin\skfpdb.db through
 * CompressMulti into a kprjbf folder in the application directory, records the local archive, then
 * uploads it as Base64 and records the returned server copy.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using EVLALIO.GalviVan.Model;
using EVLALIO.Common;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class ReadJsp
    {
        /// <summary>
        /// All three native functions follow one pattern: a caller-allocated output buffer, plus
        /// the folder path as GB18030 bytes.
        /// </summary>
        [DllImport(@"\JspDll\ReadAreaCode.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetRealTaxCode(byte[] taxcode, byte[] path);

        [DllImport(@"\JspDll\ReadAreaCode.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetKpNo(byte[] machineno, byte[] path);

        [DllImport(@"\JspDll\ReadAreaCode.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetAreaCode(byte[] areacode, byte[] path);

        [DllImport("User32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        private string yunduanpath = "";

        /// <summary>
        /// 读取税控设备税号
        /// </summary>
        /// <param name="jsPath"></param>
        /// <returns>税号 开票机号 地区编码</returns>
        public List<String> GetJspInfo(string jsPath)
        {
            List<string> strings = new List<string>();
            // Buffer sizes cap the results at 25 bytes for the tax and area codes and 5 bytes for
            // the machine number. Bytes the native code leaves unwritten stay zero.
            byte[] nsr = new byte[25];
            byte[] machineNo = new byte[5];
            byte[] areaCode = new byte[25];
            byte[] nsrmc = new byte[25];
            GetRealTaxCode(nsr, System.Text.Encoding.GetEncoding("GB18030").GetBytes(jsPath));
            GetKpNo(machineNo, System.Text.Encoding.GetEncoding("GB18030").GetBytes(jsPath));
            GetAreaCode(areaCode, System.Text.Encoding.GetEncoding("GB18030").GetBytes(jsPath));
            string nsrNo = System.Text.Encoding.GetEncoding("GB18030").GetString(nsr);
            string machineNos = System.Text.Encoding.GetEncoding("GB18030").GetString(machineNo);
            string areaCodes = System.Text.Encoding.GetEncoding("GB18030").GetString(areaCode);
            string nsrmcs = System.Text.Encoding.GetEncoding("GB18030").GetString(nsrmc);
            // Trimming the zero padding leaves only the written text, and a buffer left all zero
            // becomes an empty string.
            nsrNo = nsrNo.Trim('\0');
            machineNos = machineNos.Trim('\0');
            areaCodes = areaCodes.Trim('\0');
            // The list order is fixed: index 0 is the tax code, 1 the machine number and 2 the
            // area code.
            strings.Add(nsrNo);
            strings.Add(machineNos);
            strings.Add(areaCodes);
            return strings;
        }

        /// <summary>
        /// 获取开票程序的注册路径
        /// </summary>
        public void ReadRegJspPath()
        {
            // The 64-bit and 32-bit branches differ only in the WOW6432Node part of the uninstall
            // key path.
            if (Is64Bit())
            {
                RegistryKey LocalMachine = Registry.LocalMachine;
                RegistryKey rKey = LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\开票软件");
                string value = string.Empty;
                try
                {
                    // The DisplayIcon value of the uninstall entry is used as the executable path.
                    // A missing key makes this call throw, and the catch then offers the
                    // installer.
                    value = rKey.GetValue("DisplayIcon", "").ToString();
                    rKey.Close();
                    if (File.Exists(value))
                    {
                        Process p = Process.Start(value);
                        // MainWindowHandle is read once after the pause. If the window is still
                        // not up, the handle is zero and nothing is brought forward.
                        System.Threading.Thread.Sleep(3000);//让目标软件窗口完全加载出来
                        SetForegroundWindow(p.MainWindowHandle);
                    }
                    else
                    {
                        IntPtr frmHwnd = FindWindow(null, "文件下载");
                        if (frmHwnd == IntPtr.Zero)
                        {
                            Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/jspkp.exe");
                            frmDownload.StartPosition = FormStartPosition.CenterParent;
                            // Modal, so this method returns only after the download form is
                            // closed.
                            frmDownload.ShowDialog();
                        }
                        else
                        {
                            SetForegroundWindow(frmHwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr frmHwnd = FindWindow(null, "文件下载");
                    if (frmHwnd == IntPtr.Zero)
                    {
                        Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/jspkp.exe");
                        frmDownload.StartPosition = FormStartPosition.CenterParent;
                        frmDownload.ShowDialog();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }
                }
                finally
                {
                    LocalMachine.Close();
                }
            }
            else
            {
                RegistryKey LocalMachine = Registry.LocalMachine;
                RegistryKey rKey = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\开票软件");
                string value = string.Empty;
                try
                {
                    value = rKey.GetValue("DisplayIcon", "").ToString();
                    rKey.Close();
                    if (File.Exists(value))
                    {
                        Process p = Process.Start(value);
                        System.Threading.Thread.Sleep(3000);//让目标软件窗口完全加载出来
                        SetForegroundWindow(p.MainWindowHandle);
                    }
                    else
                    {
                        IntPtr frmHwnd = FindWindow(null, "文件下载");
                        if (frmHwnd == IntPtr.Zero)
                        {
                            Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/jspkp.exe");
                            frmDownload.StartPosition = FormStartPosition.CenterParent;
                            frmDownload.ShowDialog();
                        }
                        else
                        {
                            SetForegroundWindow(frmHwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr frmHwnd = FindWindow(null, "文件下载");
                    if (frmHwnd == IntPtr.Zero)
                    {
                        Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/jspkp.exe");
                        frmDownload.StartPosition = FormStartPosition.CenterParent;
                        frmDownload.ShowDialog();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }
                }
                finally
                {
                    LocalMachine.Close();
                }
            }
        }

        /// <summary>
        /// 更新开票机数据
        /// </summary>
        public bool BackupData(Model.User UserInfo)
        {
            var p = Process.GetProcessById(Process.GetCurrentProcess().Id);  //当前进程的内存信息
            RegistryKey LocalMachine = Registry.LocalMachine;
            // The install folder is looked up per taxpayer under a subkey named after the tax
            // number plus ".0". For example, Nsrsbh "ABC" opens App Paths\fwkp.exe\ABC.0.
            RegistryKey rKey = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\fwkp.exe\" + UserInfo.Nsrsbh + ".0");
            string value = string.Empty;
            string jspPath = string.Empty;
            try
            {
                // A missing key, Path value or Bin folder returns false before anything is
                // written.
                if (rKey == null)
                {
                    return false;
                }

                if (rKey.GetValue("Path") == null)
                {
                    rKey.Close();
                    return false;
                }
                value = rKey.GetValue("Path").ToString();
                rKey.Close();
                List<string> list = new List<string>();
                list.Add(value + @"\Bin\skfpdb.db");              //添加当前设备的开票db数据库
                if (!Directory.Exists(value + @"\Bin"))
                {
                    return false;
                }
                // The archive name is Utils.GetOrderNumber() plus ".zip". The same name is used
                // for the local file, the upload and both backup records.
                string of = Utils.GetOrderNumber() + ".zip";
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"kprjbf\"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"kprjbf\");
                }
                if (!CompressMulti(list, AppDomain.CurrentDomain.BaseDirectory + @"kprjbf\" + of, true))
                {
                    return false;
                }
                // Type 1 records the local archive path before the upload; type 2 below records
                // the server copy.
                WebService.GetWebService.add_Backups(AppDomain.CurrentDomain.BaseDirectory + @"kprjbf\" + of, 1, of, UserInfo.Nsrmc, UserInfo.Nsrsbh);
                FileStream fstream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"kprjbf\" + of, FileMode.Open);
                // The whole archive is read into memory and sent as one Base64 string, roughly 4/3
                // of the archive size.
                byte[] bt = new byte[fstream.Length];
                fstream.Read(bt, 0, bt.Length);
                fstream.Close();
                string data = System.Convert.ToBase64String(bt);
                string returnmsg = WebService.GetWebService.UploadFileALL(data, of);
                // Only a status of "1" adds the remote record. Any other status skips it, and the
                // method still returns true.
                if (JsonHelper.GetString(returnmsg, "status") == "1")
                {
                    string jsonResultUrl = JsonHelper.GetString(returnmsg, "path");
                    string jsonResultName = JsonHelper.GetString(returnmsg, "name");
                    WebService.GetWebService.add_Backups(jsonResultUrl, 2, jsonResultName, UserInfo.Nsrmc, UserInfo.Nsrsbh);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 判断当前系统是否为64位系统
        /// </summary>
        /// <returns></returns>
        private Boolean Is64Bit()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 压缩方法：
        /// 参数：
        ///       list:要压缩的文件列表。
        ///       strZipName:压缩后的文件名
        ///       IsDirStruct:压缩目录时是否以目录名作为压缩包内的路径
        ///返回参数：
        ///      布尔值 true:压缩成功
        ///             false:压缩失败
        /// </summary>
        public static Boolean CompressMulti(List<string> list, String strZipName, Boolean IsDirStruct)
        {
            try
            {
                //解压缩类库
                using (ZipFile zip = new ZipFile(System.Text.Encoding.Default))
                {
                    foreach (string file in list)
                    {
                        // Each entry is named after the last path component. A folder ending in
                        // Bin is stored under Bin\ when IsDirStruct is true; when it is false, its
                        // contents go to the archive root.
                        string directoryPathInArchive = Path.GetFileName(file);
                        if (Directory.Exists(file))
                        {
                            if (IsDirStruct)
                            {
                                zip.AddDirectory(file, directoryPathInArchive);
                            }
                            else
                            {
                                zip.AddDirectory(file);
                            }
                        }
                        if (File.Exists(file))
                        {
                            // Files always go to the archive root, so two files with the same name
                            // from different folders clash. The exception that follows makes the
                            // method return false.
                            zip.AddFile(file, "");
                        }
                    }
                    // An empty list still saves an empty archive and returns true. Paths that are
                    // neither a file nor a folder are skipped.
                    zip.Save(strZipName);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
