/*
 * Launches installed tax desktop programs, or offers a download when they cannot be found. Each
 * launcher reads an install path from the registry and starts the executable if it exists on disk.
 * Otherwise it looks for an open window titled 文件下载 and either focuses it or opens a DownloadForm
 * for the matching installer. Two launchers first call syncPrinterInfo. It copies print offsets
 * and printer names from the device's printerset.ini into the client's JSON settings once, guarded
 * by an IsSync flag in CompanyInfo.xml.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class OpenSoftware
    {
        /// <summary>
        /// 判断云票桌面是否正在运行 ture正在运行 false未运行 初始值 false
        /// </summary>
        public Boolean RunningState = false;

        /// <summary>
        /// Matches a top-level window by exact title, with the class name passed as null. It
        /// returns IntPtr.Zero when no window matches, which is how the launchers tell whether a
        /// download window is already open.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// The bool result is never checked in this class, so a failed focus change is silent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 打开云票助手
        /// </summary>
        public void ReadYunPiaoZhuShou()
        {
            RunningState = true;
            // The unnamed default value of an App Paths key holds the full executable path, which
            // is why GetValue is called with an empty name.
            string StrKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\YPZS.exe";
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(StrKey);
            if (registry != null)
            {
                string value = string.Empty;
                // The "" default keeps a missing value from becoming null before ToString.
                value = registry.GetValue("", "").ToString();
                registry.Close();
                // A path that no longer exists on disk falls through to the download branch, the
                // same as a missing key.
                if (File.Exists(value))
                {
                    Process.Start(value);
                    // FindWindow runs right after Process.Start. If the new window has not
                    // appeared yet, the handle is zero and focus does not change.
                    SetForegroundWindow(FindWindow(null, "云票助手"));
                    return;
                }
            }
            // Reuses an open download window instead of opening a second one.
            IntPtr frmHwnd = FindWindow(null, "文件下载");
            if (frmHwnd == IntPtr.Zero)
            {
                Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/YPZSSetup.exe");
                frmDownload.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the download form closes, so RunningState is lowered
                // only afterwards.
                frmDownload.ShowDialog();
            }
            else
            {
                SetForegroundWindow(frmHwnd);
            }
            RunningState = false;
        }

        /// <summary>
        /// 打开个税
        /// </summary>
        public void ReadRegEPEvenuePath()
        {
            RegistryKey currentUser = Registry.CurrentUser;
            // OpenSubKey returns null when the key is absent, and the GetValue call below then
            // throws. A missing key, a missing DS_InstalledPath value and a thrown lookup all end
            // in the catch branch's download prompt.
            RegistryKey rKey = currentUser.OpenSubKey(@"SOFTWARE\ServYou\EPPortal_DS3.0");
            string value = string.Empty;
            try
            {
                // DS_InstalledPath is a folder, and the executable name is appended to it with a
                // backslash.
                value = rKey.GetValue("DS_InstalledPath").ToString();
                rKey.Close();
                if (File.Exists(value + "\\EPEvenue_SH.exe"))
                {
                    Process.Start(value + "\\EPEvenue_SH.exe");
                }
                else
                {
                    IntPtr frmHwnd = FindWindow(null, "文件下载");
                    if (frmHwnd == IntPtr.Zero)
                    {
                        Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/qt/grsds.exe");
                        // Show is non-modal, so this method returns while the download form is
                        // still open.
                        frmDownload.Show();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }
                }
            }
            catch (Exception)
            {
                IntPtr frmHwnd = FindWindow(null, "文件下载");
                if (frmHwnd == IntPtr.Zero)
                {
                    Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/qt/grsds.exe");
                    frmDownload.Show();
                }
                else
                {
                    SetForegroundWindow(frmHwnd);
                }
            }
            finally
            {
                currentUser.Close();
            }
        }

        /// <summary>
        /// Same App Paths lookup and download fallback as ReadYunPiaoZhuShou, for gjswzjReader.exe,
        /// but it brings no window forward after launch.
        /// </summary>
        public void ReadOfdPath()
        {
            RunningState = true;
            string StrKey = "";
            StrKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\gjswzjReader.exe";
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(StrKey);
            if (registry != null)
            {
                string value = string.Empty;
                value = registry.GetValue("", "").ToString();
                registry.Close();
                if (File.Exists(value))
                {
                    Process.Start(value);
                    return;
                }
            }
            IntPtr frmHwnd = FindWindow(null, "文件下载");
            if (frmHwnd == IntPtr.Zero)
            {
                Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/OFDReader.exe");
                frmDownload.StartPosition = FormStartPosition.CenterParent;
                frmDownload.ShowDialog();
            }
            else
            {
                SetForegroundWindow(frmHwnd);
            }
            RunningState = false;
        }

        /// <summary>
        /// 打开百望云
        /// </summary>
        public void OpenBaiWangYun()
        {
            RunningState = true;
            // Runs before the client starts. Since syncPrinterInfo catches all its own exceptions,
            // a failed sync never stops the launch.
            syncPrinterInfo();
            string StrKey = "";
            // On 64-bit Windows the key is read under WOW6432Node, the registry view that holds
            // 32-bit registrations.
            if (Is64Bit())
            {
                StrKey = @"SOFTWARE\WOW6432Node\BWCClient\BWCClient";
            }
            else
            {
                StrKey = @"SOFTWARE\BWCClient\BWCClient";
            }
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(StrKey);
            if (registry != null)
            {
                string value = string.Empty;
                // Install_Dir is a folder, and launcher.exe is appended to it. The "" default
                // turns a missing value into a path that fails File.Exists.
                value = registry.GetValue("Install_Dir", "").ToString();
                registry.Close();
                if (File.Exists(value + "\\launcher.exe"))
                {
                    Process.Start(value + "\\launcher.exe");
                    SetForegroundWindow(FindWindow(null, "百望云"));
                    return;
                }
            }
            IntPtr frmHwnd = FindWindow(null, "文件下载");
            if (frmHwnd == IntPtr.Zero)
            {
                Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/BaiWangYun.exe");
                frmDownload.StartPosition = FormStartPosition.CenterParent;
                frmDownload.ShowDialog();
            }
            else
            {
                SetForegroundWindow(frmHwnd);
            }
            RunningState = false;
        }

        /// <summary>
        /// 打开百望发票
        /// </summary>
        public void OpenBaiWangFaPiao()
        {
            // Same flow as OpenBaiWangYun, using the BWEClient key and its own window title and
            // installer.
            RunningState = true;
            syncPrinterInfo();
            string StrKey = "";
            if (Is64Bit())
            {
                StrKey = @"SOFTWARE\WOW6432Node\BWEClient\BWEClient";
            }
            else
            {
                StrKey = @"SOFTWARE\BWEClient\BWEClient";
            }
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(StrKey);
            if (registry != null)
            {
                string value = string.Empty;
                value = registry.GetValue("Install_Dir", "").ToString();
                registry.Close();
                if (File.Exists(value + "\\launcher.exe"))
                {
                    Process.Start(value + "\\launcher.exe");
                    SetForegroundWindow(FindWindow(null, "百望发票"));
                    return;
                }
            }
            IntPtr frmHwnd = FindWindow(null, "文件下载");
            if (frmHwnd == IntPtr.Zero)
            {
                Form frmDownload = new DownloadForm("http://www.taxhelper.example/download/BaiWangFaPiao.exe");
                frmDownload.StartPosition = FormStartPosition.CenterParent;
                frmDownload.ShowDialog();
            }
            else
            {
                SetForegroundWindow(frmHwnd);
            }
            RunningState = false;
        }

        /// <summary>
        /// 打开涉税软件或下载相应的要求文件
        /// </summary>
        /// <param name="strPath">要打开文件的相关信息 以“|”分隔：注册表根;注册表项;注册表查询字段;exe文件名;服务器文件下载地址</param>
        public void OpenApplicatinOrDownload(string strPath)
        {
            RunningState = true;
            RegistryKey rootKey;
            // The root is chosen by searching the whole string, not only field 0. Any field
            // containing HKEY_CURRENT_USER selects CurrentUser; anything else uses LocalMachine.
            if (strPath.IndexOf("HKEY_CURRENT_USER") >= 0)
            {
                rootKey = Registry.CurrentUser;
            }
            else
            {
                rootKey = Registry.LocalMachine;
            }
            // Example: "HKEY_CURRENT_USER|SOFTWARE\X|InstallDir|app.exe|/download/app.exe" opens
            // HKCU\SOFTWARE\X and reads InstallDir, say C:\X. It then starts C:\X\app.exe, or
            // downloads from the site root plus /download/app.exe.
            string[] strRegPath = strPath.Split('|');
            RegistryKey rKey = rootKey.OpenSubKey(strRegPath[1]);
            string value = string.Empty;
            try
            {
                // A missing key gives a null rKey, and a missing value gives a null result. Either
                // one throws here and lands in the catch download branch.
                value = rKey.GetValue(strRegPath[2]).ToString();
                rKey.Close();
                if (File.Exists(value + "\\" + strRegPath[3]))
                {
                    Process.Start(value + "\\" + strRegPath[3]);
                }
                else
                {
                    IntPtr frmHwnd = FindWindow(null, "文件下载");
                    if (frmHwnd == IntPtr.Zero)
                    {
                        // Field 4 is concatenated straight onto the site root with no separator,
                        // so it has to begin with "/".
                        Form frmDownload = new DownloadForm("http://www.taxhelper.example" + strRegPath[4]);
                        frmDownload.Show();
                    }
                    else
                    {
                        SetForegroundWindow(frmHwnd);
                    }

                }
            }
            catch (Exception)
            {
                IntPtr frmHwnd = FindWindow(null, "文件下载");
                if (frmHwnd == IntPtr.Zero)
                {
                    Form frmDownload = new DownloadForm("http://www.taxhelper.example" + strRegPath[4]);
                    frmDownload.Show();
                }
                else
                {
                    SetForegroundWindow(frmHwnd);
                }
            }
            finally
            {
                rootKey.Close();
            }
            // Reached after both the launch and the download branch, unlike the fixed-path
            // launchers.
            RunningState = false;
        }
        /// <summary>
        /// 同步百望云客户端打印设置
        /// </summary>
        private void syncPrinterInfo()
        {
            try
            {
                string syncPath = ""; //文件读取路径
                string kpwjj = "";
                ReadSkp SkpService = new ReadSkp();
                // The device folder comes from ReadSkp first, and from ReadUkey only when that
                // returns an empty string. If both are empty, there is nothing to sync.
                kpwjj = SkpService.GetKpPath();
                if (kpwjj == "")
                {
                    ReadUkey ykKpadaptert = new ReadUkey();
                    kpwjj = ykKpadaptert.GetPath();
                    if (kpwjj == "")
                    {
                        return;
                    }
                }

                syncPath = kpwjj + "\\printerset.ini";

                ///如果已经同步过一次，就直接返回
                if (EVLALIO.Common.XmlHelper.LoadXmlDoc(Application.StartupPath + "/CompanyInfo.xml").SelectSingleNode("Info/IsSync").InnerXml == "1")
                {
                    return;
                }

                // A missing printerset.ini returns before the flag is set, so the sync is tried
                // again on the next launch.
                if (!System.IO.File.Exists(syncPath))
                {
                    return;
                }

                string jsonSavePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BWBC\SMBInvoice\UserSetting\Common\PageSettingConfig.json"; //文件写入路径
                // Creates an empty settings file when none exists, so that the FileStream opened
                // below with FileMode.Open does not fail.
                if (!System.IO.File.Exists(jsonSavePath))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BWBC\SMBInvoice\UserSetting\Common\");
                    System.IO.File.Create(jsonSavePath).Close();
                }

                //读取文件内容
                FileStream fs_r = new FileStream(syncPath, FileMode.Open);
                // Only the first 1024 * 1024 bytes of each file are read; anything beyond is
                // ignored.
                byte[] bt_r = new byte[1024 * 1024];
                int count_r = fs_r.Read(bt_r, 0, bt_r.Length);
                fs_r.Close();

                // The existing settings are loaded first, so fields this method does not touch
                // keep their values when the object is written back.
                FileStream fs_w = new FileStream(jsonSavePath, FileMode.Open);
                byte[] bt_w = new byte[1024 * 1024];
                int count_w = fs_w.Read(bt_w, 0, bt_w.Length);
                string json = Encoding.UTF8.GetString(bt_w, 0, count_w);
                fs_w.Close();

                EVLALIO.GalviVan.Model.PrintConfigBwy bwy = EVLALIO.Common.JsonHelper.JSONToObject<EVLALIO.GalviVan.Model.PrintConfigBwy>(json);
                if (null == bwy)
                {
                    bwy = new EVLALIO.GalviVan.Model.PrintConfigBwy();
                }

                string tmp = Encoding.UTF8.GetString(bt_r, 0, count_r);
                // Sections are separated by a blank line. The first line of each section is its
                // header, such as [007], and key=value lines follow it.
                string[] arrayOfString = tmp.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);

                EVLALIO.GalviVan.Model.PrinterBwy printer = new EVLALIO.GalviVan.Model.PrinterBwy();
                printer.enableCompatibilityMode = false;
                printer.listingPrinter = null;
                for (int i = 0; i < arrayOfString.Length; i++)
                {
                    string[] split = arrayOfString[i].Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    // [XHQD] sections are skipped. Other headers not matched below are parsed, but
                    // their values are discarded.
                    if (split[0] != "[XHQD]")
                    {
                        string left = "";    //横坐标
                        string top = "";    //纵坐标
                        string printerName = "";    //打印机名称
                        for (int j = 0, length = split.Length; j < length; ++j)
                        {
                            // Keys are compared in lower case, so Top or LEFT also match. The
                            // value is the text between the first and second "=", and keys other
                            // than top, left and dyj are ignored.
                            string prop = split[j].Split(new string[] { "=" }, StringSplitOptions.None)[0].ToLower();
                            if (prop == "top")
                            {
                                top = split[j].Split(new string[] { "=" }, StringSplitOptions.None)[1];
                                continue;
                            }

                            if (prop == "left")
                            {
                                left = split[j].Split(new string[] { "=" }, StringSplitOptions.None)[1];
                                continue;
                            }

                            if (prop == "dyj")
                            {
                                printerName = split[j].Split(new string[] { "=" }, StringSplitOptions.None)[1];
                                continue;
                            }
                        }
                      
                        string xValue = "";
                        // Divides by 10 and shifts toward zero by 7. For example, 150 gives 8.00,
                        // 50 gives -2.00 and -30 gives 4.00. An empty or non-numeric value parses
                        // as 0 and gives 7.00.
                        if (EVLALIO.Common.Utils.StrToInt(left, 0) > 0)
                        {
                            xValue = ((decimal)EVLALIO.Common.Utils.StrToInt(left, 0) / 10 - 7).ToString("#0.00");
                        }
                        else
                        {
                            xValue = ((decimal)EVLALIO.Common.Utils.StrToInt(left, 0) / 10 + 7).ToString("#0.00");
                        }

                        string yValue = "";
                        // Same conversion with a shift of 6: 120 gives 6.00, and an empty top
                        // gives 6.00.
                        if (EVLALIO.Common.Utils.StrToInt(top, 0) > 0)
                        {
                            yValue = ((decimal)EVLALIO.Common.Utils.StrToInt(top, 0) / 10 - 6).ToString("#0.00");
                        }
                        else
                        {
                            yValue = ((decimal)EVLALIO.Common.Utils.StrToInt(top, 0) / 10 + 6).ToString("#0.00");
                        }

                        // [007] and [004] both write invoicePrinter, so whichever section comes
                        // later in the file decides the value.
                        if (split[0] == "[007]")
                        {
                            bwy.CommonLeft = xValue;
                            bwy.CommonTop = yValue;
                            printer.invoicePrinter = printerName; //卷票专票默认一样
                            continue;
                        }

                        if (split[0] == "[004]")
                        {
                            bwy.SpecialLeft = xValue;
                            bwy.SpecialTop = yValue;
                            printer.invoicePrinter = printerName;
                            continue;
                        }

                        // [005] and [006] carry offsets only; their dyj value is not used.
                        if (split[0] == "[005]")
                        {
                            bwy.VehicleLeft = xValue;
                            bwy.VehicleTop = yValue;
                            continue;
                        }

                        if (split[0] == "[025]")
                        {
                            bwy.RollLeft = xValue;
                            bwy.RollTop = yValue;
                            // [025] is the only section that sets volumePrinter. listingPrinter
                            // stays null and compatibility mode stays off.
                            printer.volumePrinter = printerName;
                            continue;
                        }

                        if (split[0] == "[006]")
                        {
                            bwy.UsedCarLeft = xValue;
                            bwy.UsedCarTop = yValue;
                            continue;
                        }
                    }
                }

                // Offsets go back into PageSettingConfig.json. Printer names go into Printer.json,
                // which is overwritten with only the fields set in this method.
                string json2 = EVLALIO.Common.JsonHelper.ObjectToJSON(bwy);
                System.IO.File.WriteAllText(jsonSavePath, json2);

                string printerPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BWBC\SMBInvoice\UserSetting\Common\Printer.json";
                if (!System.IO.File.Exists(printerPath))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BWBC\SMBInvoice\UserSetting\Common\");
                    System.IO.File.Create(printerPath).Close();
                }
                System.IO.File.WriteAllText(printerPath, EVLALIO.Common.JsonHelper.ObjectToJSON(printer));

                //同步完成之后保存标识位
                EVLALIO.Common.XmlHelper.UpdateNodeInnerText(Application.StartupPath + "/CompanyInfo.xml", "Info/IsSync", "1");
            }
            catch (Exception e) {
                // Every failure shows the full exception text in a message box, and the caller
                // then goes on to start the client.
                MessageBox.Show(e.ToString());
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
    }


}
