/*
 * Works with the locally installed invoicing program for the tax control disk. It queries disk
 * information through the native OperateDisk call and returns it as JSON, launches the program or
 * offers a download, zips the taxpayer's data folder and uploads it, and restores such a zip back
 * into the install folder. Every path to that folder starts from the installdir value under the
 * skfpkprj registry key, whose 32- or 64-bit view Is64Bit chooses. Restores read the zip named by
 * Yunduanpath, so that field must be set before execHuanYuan runs. IsUnderFolder filters every
 * entry before it is extracted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Data;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using Ionic.Zip;
using System.Web.Services.Protocols;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Windows.Forms;
using EVLALIO.GalviVan.Model;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class ReadSkp
    {
        /// <summary>
        /// Full path of the backup zip that execHuanYuan and WC_DownloadFileCompleted extract; it
        /// must be set before either runs.
        /// </summary>
        internal string Yunduanpath = "";

        /// <summary>
        /// FindWindow and SetForegroundWindow let the launch code reuse an already open download
        /// window instead of opening a second one.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// The native call reads an ANSI request string and writes its ANSI reply into the caller's
        /// StringBuilder, so the caller must size that buffer.
        /// </summary>
        [DllImport(@"\SkpFycWork\SkpFycWork.dll")]
        static extern void OperateDisk(
            //输入参数
            [In][MarshalAs(UnmanagedType.LPStr)] String sInputInfo,
            //输出参数
            [Out][MarshalAs(UnmanagedType.LPStr)] StringBuilder sOutputInfo
        );
        /// <summary>
        /// Sends a disk information query, with the password from ApplicationConfig.Skpkl, and
        /// returns the XML reply converted to JSON.
        /// </summary>
        public string GetSkpInfo()
        {
            string strRequestXml = string.Empty;
            strRequestXml = "<?xml version=\"1.0\" encoding=\"gbk\"?>" +
                             "<business comment=\"税控盘信息查询\" id=\"SKPXXCX\">" +
                             "<body yylxdm=\"1\">" +
                             "<input>" +
                             "<skpkl>" + ApplicationConfig.Skpkl + "</skpkl>" +
                             "</input>" +
                             "</body>" +
                             "</business>";

            // The capacity of 30 * 1024 * 1024 = 31,457,280 characters is the room the native side
            // has for its reply.
            StringBuilder strResponseXml = new StringBuilder(30 * 1024 * 1024);
            OperateDisk(strRequestXml, strResponseXml);
            XmlDocument xd = new XmlDocument();
            // An empty or malformed reply makes LoadXml throw XmlException. It is not caught here,
            // so it reaches the caller.
            xd.LoadXml(strResponseXml.ToString());
            // SerializeXmlNode maps elements and attributes into a JSON object, with attributes as
            // "@name" keys.
            return JsonConvert.SerializeXmlNode(xd);
        }

        /// <summary>
        /// Starts the installed invoicing program, preferring newskkp.exe over kp.exe. If neither
        /// exists, or the registry key or its installdir value is missing, it opens the download
        /// form, or brings forward one that is already open.
        /// </summary>
        public void ReadRegKPPath()
        {
            RegistryKey registry = Registry.LocalMachine;
            // The 64-bit branch reads the WOW6432Node view, where 32-bit software registers on
            // 64-bit Windows. Apart from the key path, the else branch is identical.
            if (Is64Bit())//64位操作系统
            {
                // OpenSubKey returns null when the key is missing. The GetValue call below then
                // throws NullReferenceException, and the catch turns that into the download
                // prompt.
                RegistryKey subKey = registry.OpenSubKey(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj");//打开开票软件注册表
                string InstallDir = string.Empty;//安装路径
                string szName = string.Empty;

                try
                {
                    InstallDir = subKey.GetValue("installdir").ToString();
                    subKey.Close();
                    if (File.Exists(InstallDir + "\\newskkp.exe"))
                    {
                        string sDir1 = Directory.GetCurrentDirectory();
                        // The current directory is switched to the install folder only while the
                        // program starts, so that it starts there. The finally restores the
                        // caller's directory even if Process.Start throws.
                        Directory.SetCurrentDirectory(InstallDir);
                        try
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\newskkp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(sDir1);
                        }
                    }
                    else if (File.Exists(InstallDir + "\\kp.exe"))
                    {
                        string sDir1 = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(InstallDir);
                        try
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\kp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(sDir1);
                        }
                    }
                    else
                    {
                        // Neither executable exists. The window title check keeps a single
                        // download window open.
                        IntPtr frmHwnd = FindWindow(null, "文件下载");
                        if (frmHwnd == IntPtr.Zero)
                        {
                            DownloadForm form = new DownloadForm("http://downloads.example/download/kp/skkprj.EXE");
                            form.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks the caller until the download form closes.
                            form.ShowDialog();
                        }
                        else
                        {
                            SetForegroundWindow(frmHwnd);
                        }

                    };

                }
                catch
                {
                    IntPtr frmHwnd = FindWindow(null, "文件下载");
                    if (frmHwnd == IntPtr.Zero)
                    {
                        DownloadForm form = new DownloadForm("http://downloads.example/download/kp/skkprj.EXE");
                        form.StartPosition = FormStartPosition.CenterParent;
                        form.ShowDialog();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }

                }
                finally
                {
                    // Closes the HKLM root whether the launch worked or not.
                    registry.Close();
                }


            }
            else//32位
            {
                // 32-bit Windows has no WOW6432Node view, so the key is read from its plain path.
                RegistryKey subKey = registry.OpenSubKey(@"SOFTWARE\skfpkprj\skfpkprj");//打开开票软件注册表
                string InstallDir = string.Empty;//安装路径
                string szName = string.Empty;

                try
                {
                    InstallDir = subKey.GetValue("installdir").ToString();
                    subKey.Close();

                    if (File.Exists(InstallDir + "\\newskkp.exe"))
                    {
                        string sDir1 = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(InstallDir);
                        try
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\newskkp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(sDir1);
                        }
                    }
                    else if (File.Exists(InstallDir + "\\kp.exe"))
                    {
                        string sDir1 = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(InstallDir);
                        try
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\kp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(sDir1);
                        }
                    }
                    else
                    {
                        IntPtr frmHwnd = FindWindow(null, "文件下载");
                        if (frmHwnd == IntPtr.Zero)
                        {
                            DownloadForm form = new DownloadForm("http://downloads.example/download/kp/skkprj.EXE");
                            form.StartPosition = FormStartPosition.CenterParent;
                            form.ShowDialog();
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
                        DownloadForm form = new DownloadForm("http://downloads.example/download/kp/skkprj.EXE");
                        form.StartPosition = FormStartPosition.CenterParent;
                        form.ShowDialog();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }

                }
                finally
                {
                    registry.Close();
                }

            }

        }

        /// <summary>
        /// Zips InstallDir\Nsrsbh into kprjbf under the application base directory and records that
        /// local copy as type 1. It continues only if is_add_Backups confirms the record, then
        /// uploads the zip as Base64 and records the returned remote path and name as type 2. Any
        /// exception gives false.
        /// </summary>
        public bool BackupData(Model.User UserInfo)
        {
            try
            {
                RegistryKey registry = Registry.LocalMachine;
                string InstallDir = string.Empty;//安装路径
                string szName = string.Empty;

                List<string> FullPathList = new List<string>();

                // The zip name comes from Common.Utils.GetOrderNumber, and the same name is used
                // for the local file, both backup records and the upload.
                string ZipFullName = Common.Utils.GetOrderNumber() + ".zip";

                RegistryKey subKey;
                if (Is64Bit())
                    subKey = registry.OpenSubKey(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj");
                else
                    subKey = registry.OpenSubKey(@"SOFTWARE\skfpkprj\skfpkprj");
                // A missing registry key means no installed program to back up.
                if (subKey == null)//没有找到开票软件注册表
                {
                    return false;
                }
                else
                {
                    InstallDir = subKey.GetValue("installdir").ToString();
                    subKey.Close();
                }

                // Creates kprjbf on first use so that Save below has a target folder.
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "kprjbf"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "kprjbf");
                }
                if (string.IsNullOrEmpty(InstallDir))
                {
                    return false;
                }
                else
                {
                    // Only the taxpayer's own subfolder is backed up. For example, with Nsrsbh
                    // "123456" the source is InstallDir\123456.
                    FullPathList.Add(InstallDir + "\\" + UserInfo.Nsrsbh);
                }

                // With IsDirStruct true, the zip keeps a top-level "123456" folder, which lets a
                // restore into InstallDir recreate InstallDir\123456. A missing folder adds no
                // entry, and that alone does not make CompressMulti return false.
                bool IsSuccess = CompressMulti(FullPathList, AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, true);

                if (!IsSuccess)
                {
                    return false;
                }





                WebService.GetWebService.add_Backups(AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, 1, ZipFullName, UserInfo.Nsrmc, UserInfo.Nsrsbh);

                // Without a confirmed local record the upload is skipped and the zip stays in
                // kprjbf.
                if (!WebService.GetWebService.is_add_Backups(UserInfo.Nsrmc))
                {
                    return false;
                }



                //传综合服务
                FileStream fileStrm = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "kprjbf" + "\\" + ZipFullName, FileMode.Open);
                // The whole zip is read into memory by a single Read sized to the file length and
                // sent as Base64, which is about 4/3 of the file's size.
                byte[] bytes = new byte[fileStrm.Length];
                fileStrm.Read(bytes, 0, bytes.Length);
                fileStrm.Close();

                string fileStr = Convert.ToBase64String(bytes);

                string retstr = WebService.GetWebService.UploadFileALL(fileStr, ZipFullName);
                // The remote copy is recorded only when the reply's status is "1". The method
                // still returns true for any other status.
                if (Common.JsonHelper.GetString(retstr, "status") == "1")
                {
                    string path = Common.JsonHelper.GetString(retstr, "path");
                    string name = Common.JsonHelper.GetString(retstr, "name");
                    WebService.GetWebService.add_Backups(path, 2, name, UserInfo.Nsrmc, UserInfo.Nsrsbh);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// Builds one zip from the listed paths. A directory is added with its contents, under a
        /// folder named after its last segment when IsDirStruct is true, or at the zip root
        /// otherwise. A file is added at the root. Paths that are neither are skipped. Any
        /// exception returns false.
        /// </summary>
        public static bool CompressMulti(List<string> list, string strZipName, bool IsDirStruct)
        {
            try
            {
                // Entry names use the system ANSI code page, which matches the ReadOptions
                // encoding that the restore methods use.
                using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile(Encoding.Default))
                {
                    //直接添加多个文件和文件夹
                    foreach (var item in list)
                    {
                        // GetFileName returns the last path segment, so "C:\kp\123456" gives the
                        // archive folder name "123456".
                        string FileName = Path.GetFileName(item);

                        if (Directory.Exists(item))//sourcePath指向一个存在的文件夹
                        {
                            //如果是添加一个文件夹中的文件，IsDirStruct传入true。
                            //如果是直接添加文件夹以及文件夹下的所有文件，IsDirStruct传入false
                            if (IsDirStruct)
                                zipFile.AddDirectory(item, FileName);//以文件夹名在压缩包中创建同名文件夹存放其内容
                            else
                                zipFile.AddDirectory(item);
                        }
                        // Checked separately from Directory.Exists, but a path cannot be both, so
                        // at most one add runs per item.
                        if (File.Exists(item))//sourcePath指向一个存在的文件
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
        /// Has the shape of an AsyncCompletedEventHandler. After a finished download it runs the
        /// same restore as execHuanYuan, but reports every outcome, success included, by message
        /// box instead of a return value.
        /// </summary>
        private void WC_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            // A failed download shows its error message and restores nothing.
            if (e.Error != null)
            {
                MsgBox msg = new MsgBox() { msgStr = "更新失败：\r\n" + e.Error.Message };
                msg.ShowDialog();
                return;
            }
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(Is64Bit() ? @"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj" : @"SOFTWARE\skfpkprj\skfpkprj");
            string InstallDir = string.Empty;
            string szName = string.Empty;
            if (registry == null)//没有找到开票软件注册表
            {
                MessageBox.Show("还原失败，请联系管理人员！");
                return;
            }
            // GetValue runs outside the try, so a key without an installdir value throws out of
            // the handler.
            InstallDir = registry.GetValue("installdir").ToString();
            registry.Close();
            try
            {
                if (File.Exists(Yunduanpath))
                {
                    string directoryName = InstallDir;
                    bool isOverWrite = true;
                    // Reads entry names in the system ANSI code page, matching how CompressMulti
                    // wrote them.
                    Ionic.Zip.ReadOptions options = new Ionic.Zip.ReadOptions();
                    options.Encoding = Encoding.Default;
                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(Yunduanpath, options))
                    {
                        foreach (Ionic.Zip.ZipEntry e1 in zip)
                        {
                            // Used only when installdir is empty: the zip path is cut at its first
                            // dot, so "D:\bak\b1.zip" extracts into "D:\bak\b1".
                            if (string.IsNullOrEmpty(directoryName))
                            {
                                directoryName = Yunduanpath.Split('.')[0];
                            }
                            // Entries whose path would resolve outside the target folder, such as
                            // "..\x.txt", are skipped and the rest are still extracted.
                            if (!IsUnderFolder(directoryName, e1.FileName))
                            {
                                continue;
                            }
                            if (isOverWrite)
                            {
                                // Existing files in the install folder are replaced without
                                // prompting.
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
                    return;
                }
            }
            catch
            {
                MessageBox.Show("还原失败，请联系管理人员！");
                return;
            }
            MessageBox.Show("还原成功！");

        }

        /// <summary>
        /// Returns the install folder only when newskkp.exe exists in it. An install with only
        /// kp.exe, a missing key or a missing value all give "".
        /// </summary>
        public string GetKpPath()
        {
            if (Is64Bit())
            {
                RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj");
                string InstallDir = string.Empty;
                string szName = string.Empty;



                try
                {
                    // The 64-bit branch trims the registry value before using it; the 32-bit
                    // branch does not.
                    InstallDir = registry.GetValue("installdir").ToString().Trim();
                    registry.Close();

                    if (File.Exists(InstallDir + "\\newskkp.exe"))
                    {
                        return InstallDir;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\skfpkprj\skfpkprj");
                string InstallDir = string.Empty;
                string szName = string.Empty;



                try
                {
                    InstallDir = registry.GetValue("installdir").ToString();
                    registry.Close();

                    if (File.Exists(InstallDir + "\\newskkp.exe"))
                    {
                        return InstallDir;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }


        }

        /// <summary>
        /// Extracts the zip at Yunduanpath into the install folder and returns whether that worked,
        /// showing a message on each failure. The registry handling and extraction match
        /// WC_DownloadFileCompleted.
        /// </summary>
        internal bool execHuanYuan()
        {
            RegistryKey registry = Registry.LocalMachine;
            string regPath;
            if (Is64Bit())//64位操作系统
                regPath = @"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj";
            else//32位
                regPath = @"SOFTWARE\skfpkprj\skfpkprj";

            RegistryKey subKey = registry.OpenSubKey(regPath);
            string InstallDir = string.Empty;
            string szName = string.Empty;

            if (subKey == null)//没有找到开票软件注册表
            {
                MessageBox.Show("还原失败，请联系管理人员！");
                return false;
            }

            // Read outside the try, so a key without an installdir value throws to the caller
            // instead of returning false.
            InstallDir = subKey.GetValue("installdir").ToString();


            subKey.Close();

            try
            {
                // A missing restore file is reported and returns false before any extraction
                // starts.
                if (File.Exists(Yunduanpath))
                {
                    string directoryName = InstallDir;
                    bool isOverWrite = true;
                    Ionic.Zip.ReadOptions options = new Ionic.Zip.ReadOptions();
                    options.Encoding = Encoding.Default;
                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(Yunduanpath, options))
                    {
                        foreach (Ionic.Zip.ZipEntry e1 in zip)
                        {
                            // The fallback target is the zip path up to its first dot, as in
                            // WC_DownloadFileCompleted.
                            if (string.IsNullOrEmpty(directoryName))
                            {
                                directoryName = Yunduanpath.Split('.')[0];
                            }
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
            // True only after every entry inside the target folder was extracted without an error.
            return true;

        }

        /// <summary>
        /// Tells whether a zip entry resolves inside baseDir. For example, with baseDir "C:\kp" the
        /// root is "C:\kp\". Entry "a\b.txt" gives "C:\kp\a\b.txt", which matches. Entry "..\x.txt"
        /// gives "C:\x.txt", which does not.
        /// </summary>
        private static bool IsUnderFolder(string baseDir, string entryName)
        {
            // Normalising to exactly one trailing separator makes "C:\kp" and "C:\kp\" behave the
            // same, and stops "C:\kp2\x" from passing as inside "C:\kp".
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // The second test accepts a target that resolves to the root folder itself without its
            // trailing separator.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                || string.Equals(target + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks the bitness of the operating system, not of the process, because that decides
        /// which registry view the invoicing program used.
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
