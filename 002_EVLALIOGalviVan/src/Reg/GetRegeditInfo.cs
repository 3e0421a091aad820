/*
 * Starts tax and invoicing client programs that are already installed, finding each one through an
 * install path stored in the Windows registry, and offers a download when it can't. Each public
 * Read method opens one registry key and reads one string value. It then checks that the target
 * executable exists and starts it with Process.Start; a missing key, a missing value or a failed
 * start is caught and handled like a missing file. The fallback first looks for an open window
 * titled 文件下载 and raises it instead of opening another DownloadForm. The OS helpers choose between
 * the 64-bit and 32-bit registry locations, or between two lookups for the same program.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace EVLALIO.GalviVan.Reg
{
    /// <summary>
    /// Holds no instance state; the methods share only the process-wide current directory and the
    /// user32 imports, so any instance behaves the same.
    /// </summary>
    class GetRegeditInfo
    {

        //定义一个动态查找窗口
        [DllImport("User32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
        static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Every fallback path uses this to raise a download window that is already open; the
        /// returned bool is ignored, and Windows may decline to change the foreground window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 获取操作系统版本
        /// </summary>
        /// <returns></returns>
        private string GetOSVersion()
        {
            // Builds a "major.minor" string from the OS version, e.g. "6.1" for version 6.1.7601,
            // which the checks below compare as text.
            string sOSVersion = System.Environment.OSVersion.Version.Major + "." + System.Environment.OSVersion.Version.Minor;

            if (sOSVersion.Equals("5.0")) { return "Win2000"; }
            if (sOSVersion.Equals("5.1")) { return "WinXP"; }
            if (sOSVersion.Equals("5.2")) { return "Win2003"; }
            if (sOSVersion.Equals("6.0")) { return "Win2008"; }
            if (sOSVersion.Equals("6.1")) { return "Win7"; }
            // A single label covers both 8 and 8.1 for 6.2.
            if (sOSVersion.Equals("6.2")) { return "Win8，win8.1"; }

            // Any pair not matched above, such as 10.0 or 6.3, is reported as Win10.
            return "Win10";
        }
        /// <summary>
        /// 判断是否为64位 
        /// </summary>
        /// <returns></returns>
        private bool Is64Bit()
        {
            // Reports the operating system's bitness, not this process's; callers use it to choose
            // the WOW6432Node registry path, where 32-bit installers record their keys on 64-bit
            // Windows.
            if (System.Environment.Is64BitOperatingSystem)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 判断系统文件版本是否为WIN10
        /// </summary>
        /// <returns></returns>
        private bool GetFileVersin()
        {
            // Looks for "10." anywhere in the kernel32.dll file version string, e.g.
            // "10.0.19041.1" gives true and "6.1.7601.17514" gives false.
            if (FileVersionInfo.GetVersionInfo("C:\\Windows\\System32\\kernel32.dll").FileVersion.Contains("10."))
            {
                return true;
            }
            return false;
        }
        #region 增值税开票器

        /// <summary>
        ///  开票器路径
        /// </summary>
        public void ReadRegKPPath()
        {

            // The two branches differ only in the registry path they read; everything after the
            // lookup is identical.
            if (Is64Bit())
            {
                RegistryKey rk2 = Registry.LocalMachine;
                // OpenSubKey returns null when the key is absent, so the GetValue call below then
                // throws and control passes to the catch block's download fallback.
                RegistryKey opensubkey4 = rk2.OpenSubKey(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj");
                string skfpkprjKpInstallDir = string.Empty;
                string skfpkprjVerion = string.Empty;
                try
                {
                    // 先获取skfp.exe的安装路径，然后在拼接
                    skfpkprjKpInstallDir = opensubkey4.GetValue("installdir").ToString();
                    opensubkey4.Close();

                    // newskkp.exe is preferred; kp.exe is tried only when newskkp.exe is absent
                    // from the same install directory.
                    if (File.Exists(skfpkprjKpInstallDir + "\\newskkp.exe"))
                    {
                        // The current directory is process-wide, so it is saved here and restored
                        // in finally even when Process.Start throws; while it is switched, the
                        // started program inherits the install directory as its working directory.
                        string path = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(skfpkprjKpInstallDir);
                        try
                        {
                            // Since the current directory now equals the install directory, this
                            // is the same path as the install directory plus "\newskkp.exe".
                            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\newskkp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(path);
                        }
                    }
                    else if (File.Exists(skfpkprjKpInstallDir + "\\kp.exe"))
                    {
                        string path = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(skfpkprjKpInstallDir);
                        try
                        {
                            // Same save, switch and restore sequence as above, for kp.exe.
                            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\kp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(path);
                        }
                    }
                    else
                    {
                        // Neither executable exists: an open window titled 文件下载 is raised rather
                        // than a second download form being opened.
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            // DownloadForm receives the installer address and is shown modeless,
                            // so this method returns immediately.
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/skkprj.EXE");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    // Reached when the key or value is missing (ToString on null throws) or when
                    // Process.Start fails after the directory was restored; the user gets the same
                    // download offer as for a missing file.
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/skkprj.EXE");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    // Runs after every outcome, including the catch path.
                    rk2.Close();
                }
            }
            else
            {
                RegistryKey rk2 = Registry.LocalMachine;
                // 32-bit Windows keeps this key directly under SOFTWARE, without the WOW6432Node
                // level.
                RegistryKey opensubkey4 = rk2.OpenSubKey(@"SOFTWARE\skfpkprj\skfpkprj");
                string skfpkprjKpInstallDir = string.Empty;
                string skfpkprjVerion = string.Empty;
                try
                {
                    // 先获取skfp.exe的安装路径，然后在拼接
                    skfpkprjKpInstallDir = opensubkey4.GetValue("installdir").ToString();
                    opensubkey4.Close();

                    // Same preference order as the 64-bit branch: newskkp.exe before kp.exe.
                    if (File.Exists(skfpkprjKpInstallDir + "\\newskkp.exe"))
                    {
                        string path = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(skfpkprjKpInstallDir);
                        try
                        {
                            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\newskkp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(path);
                        }
                    }
                    else if (File.Exists(skfpkprjKpInstallDir + "\\kp.exe"))
                    {
                        string path = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(skfpkprjKpInstallDir);
                        try
                        {
                            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\kp.exe");
                        }
                        finally
                        {
                            Directory.SetCurrentDirectory(path);
                        }
                    }
                    else
                    {
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/skkprj.EXE");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/skkprj.EXE");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    rk2.Close();
                }

            }
        }


        #endregion


        #region 金税接口安装路径
        /// <summary>
        ///  金税接口安装路径
        /// </summary>
        public void ReadRegJspPath()
        {
            if (Is64Bit())
            {
                RegistryKey rk2 = Registry.LocalMachine;
                // The key sits in the Uninstall list, and its DisplayIcon value is used as the
                // full path of the executable to start.
                RegistryKey opensubkey4 = rk2.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\开票软件");
                string getPath = string.Empty;
                try
                {
                    // 获取路徑
                    getPath = opensubkey4.GetValue("DisplayIcon").ToString();
                    opensubkey4.Close();
                    // DisplayIcon is tested as a file path exactly as stored; a value carrying
                    // extra text, such as an icon index, fails File.Exists and leads to the
                    // download offer.
                    if (File.Exists(getPath))
                    {
                        // Started without switching the current directory, unlike the launcher in
                        // ReadRegKPPath.
                        System.Diagnostics.Process.Start(getPath);
                    }
                    else
                    {
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            // Offers a different installer than ReadRegKPPath, with the same check
                            // on the window title.
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/jspkp.exe");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/jspkp.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    rk2.Close();
                }
            }
            else
            {
                RegistryKey rk2 = Registry.LocalMachine;
                // Same lookup without WOW6432Node, for 32-bit Windows.
                RegistryKey opensubkey4 = rk2.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\开票软件");
                string param1 = string.Empty;
                try
                {
                    param1 = opensubkey4.GetValue("DisplayIcon").ToString();
                    opensubkey4.Close();
                    if (File.Exists(param1))
                    {
                        System.Diagnostics.Process.Start(param1);
                    }
                    else
                    {
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/jspkp.exe");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/kp/jspkp.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    rk2.Close();
                }

            }
        }
        #endregion

        #region 查询个人卡 路径
        /// <summary>
        /// 获取注册表上的路径 jzcs
        /// </summary>
        /// <returns></returns>
        public void ReadRegOrangePath()
        {
            // Chooses the lookup by kernel32 file version rather than by Is64Bit: systems
            // reporting version 10 read a per-user key, and all others read the machine-wide
            // Uninstall entry.
            if (GetFileVersin())
            {
                RegistryKey rk = Registry.CurrentUser;
                // Current-user hive, so the path found depends on which user runs this program.
                RegistryKey openSubKey = rk.OpenSubKey(@"SOFTWARE\CNCT\OSSP");

                string param =string.Empty;
                try
                {
                    param= openSubKey.GetValue("OSSPPath").ToString();
                    openSubKey.Close();
                    // Existence is checked on the stored path before the executable name is
                    // replaced; if the replacement file is missing, Process.Start throws and the
                    // catch offers the download.
                    if (File.Exists(param))
                    {
                        // Swaps only the file name inside the stored path, so the client is
                        // started from the same folder; a path that doesn't contain the first name
                        // is started unchanged.
                        param=param.Replace("Orange.exe", "Cnct.KJPT.Client.exe");
                        System.Diagnostics.Process.Start(param);
                    }
                    else
                    {
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/jzcs.exe");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/jzcs.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    rk.Close();
                }
            }
            else
            {
                RegistryKey rk2 = Registry.LocalMachine;
                // DisplayIcon is expected to name the first executable in the Replace below; the
                // program actually started is its sibling in the same folder.
                RegistryKey opensubkey4 = rk2.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Orange2");

                string param1 = string.Empty;
                try
                {
                    param1 = opensubkey4.GetValue("DisplayIcon").ToString();

                    opensubkey4.Close();
                    if (File.Exists(param1))
                    {
                        // Same in-place name swap as the Windows 10 branch, with a different
                        // source name; the replaced path is not checked before starting.
                        param1 = param1.Replace("Cnct.CUP.UpdateClient.exe", "Cnct.KJPT.Client.exe");
                        System.Diagnostics.Process.Start(param1);
                    }
                    else
                    {
                        IntPtr hwnd = FindWindow(null, "文件下载");
                        if (hwnd == IntPtr.Zero)
                        {
                            DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/jzcs.exe");
                            dlForm.Show();
                        }
                        else
                        {
                            SetForegroundWindow(hwnd);
                        }
                    }
                }
                catch
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/jzcs.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
                finally
                {
                    rk2.Close();
                }
            }
        }


        #endregion

        #region 个人所得税 路径
        /// <summary>
        /// 获取注册表上的路径
        /// </summary>
        /// <returns></returns>
        public void ReadRegEPEvenuePath()
        {
            // Reads the same per-user key and value as the Windows 10 branch of ReadRegOrangePath,
            // but starts the stored path unchanged and offers a different installer.
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey openSubKey = rk.OpenSubKey(@"SOFTWARE\CNCT\OSSP");
           string param=string.Empty;
            try
            {
                param = openSubKey.GetValue("OSSPPath").ToString();

                openSubKey.Close();
                if (File.Exists(param))
                {
                    System.Diagnostics.Process.Start(param);
                }

                else
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/grsds.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }


            }
            catch (Exception)
            {
                // catch (Exception) handles these errors the same way as the bare catch blocks
                // elsewhere in this class.
                IntPtr hwnd = FindWindow(null, "文件下载");
                if (hwnd == IntPtr.Zero)
                {
                    DownloadForm dlForm = new DownloadForm("http://www.download-portal.example/download/qt/grsds.exe");
                    dlForm.Show();

                }
                else
                {
                    SetForegroundWindow(hwnd);
                }
            }
            finally
            {
                rk.Close();
            }

        }


        #endregion

        #region 易秦航税
        /// <summary>
        /// 获取注册表易秦航税安装路径
        /// </summary>
        /// <returns></returns>
        public void ReadRegYqhsPath()
        {
            //在多用户的情况下，HKEY_USERS则可用来判断当前的使用者身份
            RegistryKey rk = Registry.CurrentUser;
            // Per-user key; DS_InstalledPath holds a directory, and the executable name is
            // appended to it below.
            RegistryKey openSubKey = rk.OpenSubKey(@"SOFTWARE\ServYou\EPPortal_DS3.0");

            string param = string.Empty;
            try
            {
                param = openSubKey.GetValue("DS_InstalledPath").ToString();
                openSubKey.Close();
                // e.g. a stored value of C:\Tax is checked and started as C:\Tax\EPNSRGL.exe.
                if (File.Exists(param + "\\EPNSRGL.exe"))
                {
                    System.Diagnostics.Process.Start(param + "\\EPNSRGL.exe");

                }
                else
                {
                    IntPtr hwnd = FindWindow(null, "文件下载");
                    if (hwnd == IntPtr.Zero)
                    {
                        // This installer comes from a different source than the others, but the
                        // same raise-or-show logic applies.
                        DownloadForm dlForm = new DownloadForm("http://xz.software-host.example/software/qt/yqhs.exe");
                        dlForm.Show();
                    }
                    else
                    {
                        SetForegroundWindow(hwnd);
                    }
                }
            }
            catch
            {
                IntPtr hwnd = FindWindow(null, "文件下载");
                if (hwnd == IntPtr.Zero)
                {
                    DownloadForm dlForm = new DownloadForm("http://xz.software-host.example/software/qt/yqhs.exe");
                    dlForm.Show();
                }
                else
                {

                    SetForegroundWindow(hwnd);
                }
            }
            finally
            {
                // Closes the current-user root key on every outcome, including after the catch.
                rk.Close();
            }

        }

        #endregion
    }
}
