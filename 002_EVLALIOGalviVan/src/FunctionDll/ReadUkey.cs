/*
 * Does for the UKey device what ReadSkp does for the tax control disk. It queries device
 * information through either UKey.dll or UkeyChannel.dll and returns JSON, launches UKeyKp.exe or
 * offers a download, and backs up and restores the taxpayer's folder. The install folder comes
 * from the InstallLocation value of the uninstall entry in path64 or path32, chosen by Is64Bit.
 * Backups upload and record through the shared WebService proxy in the same order as ReadSkp.
 * Restores extract the zip at Yunduanpath, which must be set first.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Microsoft.Win32;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class ReadUkey
    {
        /// <summary>
        /// path64 is the uninstall entry under WOW6432Node, used on 64-bit Windows; path32 is the
        /// plain entry used on 32-bit Windows.
        /// </summary>
        string path64 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\增值税发票开票软件（税务UKey版）_is1";
        string path32 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\增值税发票开票软件（税务UKey版）_is1";
        string strValue = "InstallLocation";
        /// <summary>
        /// Full path of the backup zip that execHuanYuan and WC_DownloadFileCompleted extract; it
        /// must be set before either runs.
        /// </summary>
        internal string Yunduanpath = "";

        [DllImport(@"\Ukey\UKey.dll", EntryPoint = "uk_operate", CallingConvention = CallingConvention.StdCall)]
        public static extern void uk_operate(string sInputInfo, ref string sOutputInfo);
        [DllImport(@"\Ukey\UKey.dll", EntryPoint = "uk_clear", CallingConvention = CallingConvention.StdCall)]
        public static extern void uk_clear(ref IntPtr ps_OutputInfo);
        [DllImport("User32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// The caller allocates the output byte array, and the native side writes an ANSI reply
        /// into it.
        /// </summary>
        [DllImport("UkeyChannel.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public extern static void CH_UKey_OperateDisk(String strInputInfo, [MarshalAs(UnmanagedType.LPArray)] byte[] strOutputInfo);



        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Sends device information request 12001, with the password from ApplicationConfig.UkeyKl,
        /// through uk_operate and returns the XML reply as JSON. A malformed or empty reply makes
        /// LoadXml throw.
        /// </summary>
        public string GetUkeyInfo()
        {
            // The request string starts with a U+FEFF character before the XML declaration.
            string strRequestXml = "\uFEFF<?xml version=\"1.0\" encoding=\"gbk\"?>" +
                "<business id=\"12001\" comment=\"税控设备信息查询\">" +
                "<body>" +
                "<sksbkl>" + ApplicationConfig.UkeyKl + "</sksbkl>" +
                "</body>" +
                "</business>";
            //税控设备信息查询

            string strResponseXml = "";
            uk_operate(strRequestXml, ref strResponseXml);
            //json格式返回
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(strResponseXml.ToString());
            return JsonConvert.SerializeXmlNode(xd);
        }

        #region 新的取UKEY信息的方法

        /// <summary>
        /// Sends the same request as GetUkeyInfo, but through UkeyChannel.dll and into a fixed byte
        /// buffer.
        /// </summary>
        public string GetUkeyInfo_New()
        {
            string strRequestXml = "\uFEFF<?xml version=\"1.0\" encoding=\"gbk\"?>" +
                "<business id=\"12001\" comment=\"税控设备信息查询\">" +
                "<body>" +
                "<sksbkl>" + ApplicationConfig.UkeyKl + "</sksbkl>" +
                "</body>" +
                "</business>";
            //税控设备信息查询

            string strResponseXml = string.Empty;

            // The reply has to fit in these 10240 bytes.
            byte[] strRetLine = new byte[10240];
            CH_UKey_OperateDisk(strRequestXml, strRetLine);
            // Decoded with the system ANSI code page, in which the zero bytes left unwritten
            // become '\0' characters.
            strResponseXml = Encoding.Default.GetString(strRetLine);
            // Drops the zero-filled tail before parsing. For example, a 300-byte reply leaves 9940
            // '\0' characters, and without trimming them LoadXml would reject the string.
            strResponseXml = strResponseXml.TrimEnd('\0');


            //json格式返回
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(strResponseXml.ToString());
            return JsonConvert.SerializeXmlNode(xd);
        }

        #endregion

        /// <summary>
        /// Starts UKeyKp.exe from the registered install location if it exists. Otherwise it opens
        /// the download form, or brings forward a download window that is already open.
        /// </summary>
        public void ReadUkeyPath()
        {
            string path = "";
            if (Is64Bit())
                path = path64;
            else
                path = path32;
            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(path);
            if (subKey != null)
            {
                string szVersion = string.Empty;

                // A missing InstallLocation value throws here. Unlike in ReadSkp, nothing catches
                // it.
                szVersion = subKey.GetValue(strValue).ToString();
                subKey.Close();

                string szNamef = "UKeyKp.exe";
                if (System.IO.File.Exists(szVersion + szNamef))
                {
                    System.Diagnostics.Process.Start(szVersion + szNamef);
                    // The return skips the download prompt once the program has started.
                    return;
                }
            }
            // Reached for a missing key or a missing executable. The window title check keeps a
            // single download window open.
            IntPtr frmHwnd = FindWindow(null, "文件下载");
            if (frmHwnd == IntPtr.Zero)
            {
                DownloadForm form = new DownloadForm("http://downloads.example/download/ukey_kp.exe");
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();

            }
            else
            {
                SetForegroundWindow(frmHwnd);
            }
        }

        /// <summary>
        /// Calls uk_clear and returns whatever pointer it wrote, without reading or freeing it
        /// here.
        /// </summary>
        public IntPtr ClearDisk()
        {
            IntPtr ps_OutputInfo = new IntPtr();
            uk_clear(ref ps_OutputInfo);
            return ps_OutputInfo;
        }
        /// <summary>
        /// Follows the same zip, record, confirm, upload and record sequence as ReadSkp.BackupData,
        /// but without an outer catch: registry, file and web service exceptions reach the caller.
        /// Only a missing key, a failed zip or an unconfirmed record return false.
        /// </summary>
        public bool BackupData(Model.User UserInfo)
        {
            RegistryKey registry = Registry.LocalMachine;
            string InstallDir = string.Empty;//安装路径
            string szName = string.Empty;

            List<string> FullPathList = new List<string>();

            string ZipFullName = Common.Utils.GetOrderNumber() + ".zip";

            RegistryKey subKey;
            string Path = "";
            if (Is64Bit())
                Path = path64;
            else
                Path = path32;
            subKey = registry.OpenSubKey(Path);

            if (subKey == null)//没有找到开票软件注册表
            {
                return false;
            }
            else
            {
                InstallDir = subKey.GetValue(strValue).ToString();
                subKey.Close();
            }


            if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "kprjbf"))
            {
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "kprjbf");
            }

            // Backs up only the taxpayer's subfolder, for example InstallLocation\123456 for
            // Nsrsbh "123456".
            FullPathList.Add(InstallDir + "\\" + UserInfo.Nsrsbh);

            bool IsSuccess = CompressMulti(FullPathList, AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, true);

            if (!IsSuccess)
            {
                return false;
            }





            // Records the local zip as type 1. The upload below runs only once is_add_Backups
            // confirms it.
            WebService.GetWebService.add_Backups(AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, 1, ZipFullName, UserInfo.Nsrmc, UserInfo.Nsrsbh);

            if (!WebService.GetWebService.is_add_Backups(UserInfo.Nsrmc))
            {
                return false;
            }



            //传综合服务
            System.IO.FileStream fileStrm = new System.IO.FileStream(AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, System.IO.FileMode.Open);
            // Reads the whole zip in one Read sized to its length, then sends it as Base64.
            byte[] bytes = new byte[fileStrm.Length];
            fileStrm.Read(bytes, 0, bytes.Length);
            fileStrm.Close();

            string fileStr = Convert.ToBase64String(bytes);

            string retstr = WebService.GetWebService.UploadFileALL(fileStr, ZipFullName);
            // Records the remote copy as type 2 only on status "1". The method returns true either
            // way.
            if (Common.JsonHelper.GetString(retstr, "status") == "1")
            {
                string path = Common.JsonHelper.GetString(retstr, "path");
                string name = Common.JsonHelper.GetString(retstr, "name");
                WebService.GetWebService.add_Backups(path, 2, name, UserInfo.Nsrmc, UserInfo.Nsrsbh);
            }
            return true;





        }


        /// <summary>
        /// Same zip builder as ReadSkp.CompressMulti: directories go in with their contents, under
        /// their own name when IsDirStruct is true; files go at the root; other paths are skipped;
        /// any exception returns false.
        /// </summary>
        public static bool CompressMulti(List<string> list, string strZipName, bool IsDirStruct)
        {
            try
            {
                // Entry names use the system ANSI code page, which matches the restore's
                // ReadOptions.
                using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile(System.Text.Encoding.Default))
                {
                    //直接添加多个文件和文件夹
                    foreach (var item in list)
                    {
                        string FileName = System.IO.Path.GetFileName(item);

                        if (System.IO.Directory.Exists(item))//sourcePath指向一个存在的文件夹
                        {
                            //如果是添加一个文件夹中的文件，IsDirStruct传入true。
                            //如果是直接添加文件夹以及文件夹下的所有文件，IsDirStruct传入false
                            if (IsDirStruct)
                                zipFile.AddDirectory(item, FileName);//以文件夹名在压缩包中创建同名文件夹存放其内容
                            else
                                zipFile.AddDirectory(item);
                        }
                        if (System.IO.File.Exists(item))//sourcePath指向一个存在的文件
                        {
                            zipFile.AddFile(item, "");
                        }

                    }

                    zipFile.Save(strZipName);
                    return true;
                }
            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Has the shape of an AsyncCompletedEventHandler. After a finished download it restores
        /// the zip at Yunduanpath into the UKey install folder and reports failures by message box.
        /// A successful restore shows nothing.
        /// </summary>
        private void WC_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                MsgBox msg = new MsgBox() { msgStr = "更新失败：\r\n" + e.Error.Message };
                msg.ShowDialog();
                return;
            }
            RegistryKey registry = Registry.LocalMachine;
            string Path;
            if (Is64Bit())
                Path = path64;
            else
                Path = path32;
            RegistryKey subKey = registry.OpenSubKey(Path);
            string InstallDir = string.Empty;
            string szName = string.Empty;
            if (subKey == null)//没有找到开票软件注册表
            {
                System.Windows.Forms.MessageBox.Show("还原失败，请联系管理人员！");
                return;
            }
            // Read outside the try, so a missing InstallLocation value throws out of the handler.
            InstallDir = subKey.GetValue(strValue).ToString();
            subKey.Close();
            try
            {
                if (System.IO.File.Exists(Yunduanpath))
                {
                    string directoryName = InstallDir;
                    bool isOverWrite = true;
                    Ionic.Zip.ReadOptions options = new Ionic.Zip.ReadOptions();
                    options.Encoding = Encoding.Default;
                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(Yunduanpath, options))
                    {
                        foreach (Ionic.Zip.ZipEntry e1 in zip)
                        {
                            // When InstallLocation is empty, the zip path up to its first dot is
                            // used, so "D:\bak\b1.zip" extracts into "D:\bak\b1".
                            if (string.IsNullOrEmpty(directoryName))
                            {
                                directoryName = Yunduanpath.Split('.')[0];
                            }
                            // Entries that would resolve outside the target folder are skipped.
                            if (!IsUnderFolder(directoryName, e1.FileName))
                            {
                                continue;
                            }
                            if (isOverWrite)
                            {
                                e1.Extract(directoryName, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                            }
                            else
                            {
                                e1.Extract(directoryName, Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite);
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("还原文件丢失，请联系管理人员！");
                    return;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("还原失败，请联系管理人员！");
                return;
            }

        }

        /// <summary>
        /// Returns the raw InstallLocation value, or "" when the key is missing, without checking
        /// that the program is still there. A key without that value throws.
        /// </summary>
        public string GetPath()
        {
            string path = "";
            if (Is64Bit())
                path = path64;
            else
                path = path32;
            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(path);

            string InstallDir = string.Empty;
            string szName = string.Empty;

            if (subKey != null)
            {

                InstallDir = subKey.GetValue(strValue).ToString();
                subKey.Close();
                return InstallDir;
            }
            return "";
        }

        /// <summary>
        /// Returns whether the zip at Yunduanpath was extracted into the UKey install folder,
        /// showing a message on each failure. The steps match WC_DownloadFileCompleted.
        /// </summary>
        internal bool execHuanYuan()
        {
            RegistryKey registry = Registry.LocalMachine;
            string regPath;
            if (Is64Bit())
                regPath = path64;
            else
                regPath = path32;
            RegistryKey subKey = registry.OpenSubKey(regPath);
            string InstallDir = string.Empty;
            string szName = string.Empty;
            if (subKey == null)//没有找到开票软件注册表
            {
                MessageBox.Show("还原失败，请联系管理人员！");
                return false;
            }
            // Outside the try, so a missing value throws to the caller instead of returning false.
            InstallDir = subKey.GetValue(strValue).ToString();
            subKey.Close();
            try
            {
                if (System.IO.File.Exists(Yunduanpath))
                {
                    string directoryName = InstallDir;
                    bool isOverWrite = true;
                    Ionic.Zip.ReadOptions options = new Ionic.Zip.ReadOptions();
                    options.Encoding = Encoding.Default;
                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(Yunduanpath, options))
                    {
                        foreach (Ionic.Zip.ZipEntry e1 in zip)
                        {
                            // Fallback target for an empty InstallLocation: the zip path cut at
                            // its first dot.
                            if (string.IsNullOrEmpty(directoryName))
                            {
                                directoryName = Yunduanpath.Split('.')[0];
                            }
                            // Skips entries such as "..\x.txt" that would land outside the target
                            // folder.
                            if (!IsUnderFolder(directoryName, e1.FileName))
                            {
                                continue;
                            }
                            if (isOverWrite)
                            {
                                e1.Extract(directoryName, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                            }
                            else
                            {
                                e1.Extract(directoryName, Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("还原文件丢失，请联系管理人员！");
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("还原失败，请联系管理人员！");
                return false;
            }
            // True only after every accepted entry was extracted without an error.
            return true;

        }

        private static bool IsUnderFolder(string baseDir, string entryName)
        {
            string root = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                || string.Equals(target + System.IO.Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the operating system's bitness, which decides whether path64 or path32 holds the
        /// uninstall entry.
        /// </summary>
        private bool Is64Bit()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                return true;
            }
            return false;
        }

    }
}
