/*
 * Drives the launch, one-click restore and close-time backup paths of Main for a company given by
 * its tax number. WithCompany reads the company name from the web service, passes a device
 * description to Ui.WithDevice and waits until the user's contract table is filled, so every body
 * starts with a known user and an empty dialog log. Install points a registry value under
 * HKEY_LOCAL_MACHINE at a new temp folder, optionally with a shell script that leaves a marker
 * file when run. Launch checks that marker file to tell whether the invoicing software was
 * started. Backups lists the member company's backup records by type.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Model;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>J9 launch of the invoicing software, J23 one-click restore, J24 backup on close.</summary>
    public class LaunchTests
    {
        /// <summary>
        /// Four tax numbers whose contract states, as the names give them, the tests rely on; each
        /// must exist in the web service's records.
        /// </summary>
        private const string Member = "915101006543210001", NonMember = "915101006543210002", Expired = "915101006543210004", NearExpiry = "915101006543210005";

        /// <summary>
        /// Plugs a tax-control disk of the company in and starts the program (<see cref="Ui.WithDevice"/>), waits until its device
        /// reader has looked the company up, then runs the body (the dialogs shown so far cleared).
        /// </summary>
        private static void WithCompany(string taxNo, Action<Main, Dialogs> body)
        {
            // Throws when the service has no row for the tax number, because Rows[0] is read
            // without a check.
            string name = WebService.GetWebService.GetUserInfoByTaxNo(taxNo).Tables[0].Rows[0]["khName"].ToString();
            Ui.WithDevice(new[] { "kind=skp", "nsrmc=" + name, "nsrsbh=" + taxNo, "skpbh=661234567890", "swjgmc=国家税务总局成都市税务局" }, (main, dialogs) =>
            {
                User user = Ui.Get<User>(main, "userInfo");
                // dtSkwContract is filled once the device reader has looked the company up; the
                // extra second of pumping lets any work queued on the UI thread after that lookup
                // run before the body.
                Ui.Until(() => user.dtSkwContract != null);
                Ui.Pump(1000);
                Assert.Equal(taxNo, user.Nsrsbh);
                // Clearing the log means the body's assertions see only dialogs raised by the body
                // itself.
                dialogs.Shown.Clear();
                body(main, dialogs);
            });
        }

        /// <summary>Points the registry value at a new folder, with a stand-in program that leaves "&lt;name&gt;.started" when it runs.</summary>
        private static string Install(string key, string value, string program)
        {
            // A GUID folder name keeps every install apart, so no two tests share an invoicing
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "kp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (program != null)
            {
                // The script touches its own path plus .started, and chmod makes it executable;
                // both rely on a Unix-like host.
                File.WriteAllText(Path.Combine(dir, program), "#!/bin/sh\ntouch \"$0.started\"\n");
                Process.Start("chmod", "+x " + Path.Combine(dir, program)).WaitForExit();
            }
            // CreateSubKey also opens an existing key, so a later install overwrites the value and
            // the program finds only the newest folder.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(value, dir);
            return dir;
        }

        /// <summary>btn_loginKpSystem: the contract checks, then the invoicing program is started or the user is sent to pay.</summary>
        private static void Launch(string taxNo, string stub, Action<Main, string, bool> check)
        {
            string dir = Install(@"SOFTWARE\WOW6432Node\BWEClient\BWEClient", "Install_Dir", "launcher.exe");
            WithCompany(taxNo, (main, dialogs) =>
            {
                // An optional portal request prepares the contract before the click, for example
                // one ending in ten days for the near-expiry case.
                if (stub != null)
                    Portal.Get(stub);
                // Every dialog is answered with Ignore; after the near-expiry warning the test
                // expects the software to start anyway.
                dialogs.Answer = f => DialogResult.Ignore;
                Ui.Click(main, "imgbtn_baiWangYun_Click");
                // The script runs as its own process, so half a second of pumping gives it time to
                // create the marker before the check.
                Ui.Pump(500);
                check(main, dialogs.Text, File.Exists(Path.Combine(dir, "launcher.exe.started")));
            });
        }

        [Fact]
        public void AValidContractStartsTheInvoicingSoftware()
        {
            Launch(Member, null, (main, shown, started) =>
            {
                Assert.True(started);
                Assert.DoesNotContain("到期", shown);
            });
        }

        [Fact]
        public void AnExpiredContractAsksForPaymentAndStartsNothing()
        {
            Launch(Expired, null, (main, shown, started) =>
            {
                Assert.Contains("服务已经到期", shown);
                Assert.False(started);
                // An expired contract moves to the payment tab and puts the tax number into the
                // payer box.
                Assert.Equal("online_payment", Ui.Tab(main));
                Assert.Equal(Expired, Ui.Get<TextBox>(main, "txt_Pay_CompanyName").Text);
            });
        }

        [Fact]
        public void AContractNearItsEndWarnsAndSkippingStartsTheSoftware()
        {
            Launch(NearExpiry, "/stub/contract?taxno=" + NearExpiry + "&days=10", (main, shown, started) =>
            {
                Assert.Contains("服务即将到期", shown);
                Assert.True(started);
            });
        }

        [Fact]
        public void LaunchingCopiesTheInvoicingPrinterSettingsIntoTheUsersOwnProfile()
        {
            string kp = Install(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj", "installdir", "newskkp.exe");
            // The printer section written here is expected to reach Printer.json in the BWBC
            // folder under the roaming profile during launch.
            File.WriteAllText(Path.Combine(kp, "printerset.ini"), "[004]\r\ndyj=Office Printer\r\nleft=20\r\ntop=10");
            string info = Path.Combine(Application.StartupPath, "CompanyInfo.xml");
            // CompanyInfo.xml is written next to the program; the finally block removes it, the
            // install folder and the copied settings so later tests do not see them.
            File.WriteAllText(info, "<Info><IsSync>0</IsSync></Info>");
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BWBC");
            try
            {
                Launch(Member, null, (main, shown, started) =>
                {
                    Assert.True(started);
                    Assert.Contains("Office Printer", File.ReadAllText(Path.Combine(settings, "SMBInvoice", "UserSetting", "Common", "Printer.json")));
                });
            }
            finally
            {
                File.Delete(info);
                Directory.Delete(kp, true);
                if (Directory.Exists(settings))
                    Directory.Delete(settings, true);
            }
        }

        [Fact]
        public void AMemberPagesThroughTheBackupsAndRestoresOneIntoTheInvoicingFolder()
        {
            string dir = Install(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj", "installdir", null);
            WithCompany(Member, (main, dialogs) =>
            {
                DataGridView grid = Ui.Get<DataGridView>(main, "Dvg_Backup_list");
                IntPtr handle = Ui.Get<TabControl>(main, "MainTabControl").Handle; // Mono loads a page on a tab change only with a handle
                // OK answers every dialog the restore path raises.
                dialogs.Answer = f => DialogResult.OK;
                Ui.Click(main, "btn_Recovery_Click");
                Assert.Equal("tabreduction", Ui.Tab(main));
                int total = Ui.Get<int>(main, "reduction_totalcount");
                // The list shows ten rows per page, and the check presumes at most two pages: with
                // 14 records the first page shows 10 and the last Math.Min(10, 4) = 4.
                Assert.Equal(10, grid.Rows.Count);
                Ui.Call(main, "page_reduction_lastBtn_Click", null, EventArgs.Empty);
                Assert.Equal(Math.Min(10, total - 10), grid.Rows.Count);
                Ui.Click(main, "btn_CloudRestore_Click");
                // The cloud list is opened first; the archive's row is found by its file name in
                // column 3, and a click on column 5 of that row starts its restore.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => "20261120180000001.zip".Equals(r.Cells[3].Value)).Index;
                Ui.Call(main, "Dvg_Backup_list_CellClick", grid, new DataGridViewCellEventArgs(5, row));
                // The confirmation, the restore window, then its closing message.
                Ui.Until(() => dialogs.Shown.SkipWhile(f => !f.StartsWith("datareduction")).Count() >= 2);
                // The restored archive must unpack readme.txt into the Data folder of the
                // registered install.
                Assert.True(File.Exists(Path.Combine(dir, "Data", "readme.txt")));
            });
        }

        [Fact]
        public void ANonMemberIsRefusedTheRestore()
        {
            WithCompany(NonMember, (main, dialogs) =>
            {
                Ui.Click(main, "btn_Recovery_Click");
                // A non-member gets a refusal message, and the restore tab is never selected.
                Assert.Contains("仅对会员客户开放", dialogs.Text);
                Assert.NotEqual("tabreduction", Ui.Tab(main));
            });
        }

        [Fact]
        public void ClosingTheProgramBacksUpTheInvoicingDataLocallyAndToTheCloud()
        {
            string dir = Install(@"SOFTWARE\WOW6432Node\skfpkprj\skfpkprj", "installdir", null);
            // A data file in the member's folder under the install gives the backup something to
            // pack.
            Directory.CreateDirectory(Path.Combine(dir, Member));
            File.WriteAllText(Path.Combine(dir, Member, "kp.dat"), "invoices");
            WithCompany(Member, (main, dialogs) =>
            {
                // The counts are taken before closing, so the backup is proven by a growth of one
                // in each list: type 1 local, type 2 cloud.
                int local = Backups(1).Rows.Count, cloud = Backups(2).Rows.Count;
                // The backup window closes itself when done; other dialogs are answered.
                dialogs.Answer = f => f is databack ? DialogResult.None : DialogResult.Cancel;
                // The closing handler is called directly with a user close that is not cancelled,
                // so every backup step runs inside this call.
                Ui.Call(main, "Main_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.Equal(local + 1, Backups(1).Rows.Count);
                Assert.Equal(cloud + 1, Backups(2).Rows.Count);
                // Rows are ordered by id descending, so row 0 is the backup just made, and its
                // local file must exist.
                Assert.True(File.Exists(Backups(1).Rows[0]["file_path"].ToString()));
            });
        }

        private static DataTable Backups(int type)
        {
            int total;
            // The filter text joins the type and the member's tax number; one page of 100 rows is
            // enough for these counts, and total is not used.
            return WebService.GetWebService.get_Backups_list(100, 1, "backuptype=" + type + " and companytax='" + Member + "'", "id desc", out total);
        }
    }
}
