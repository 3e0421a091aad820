/*
 * Covers the installer download, online payment, membership payment, the manager's payment
 * collection and the e-invoice list through Main's handlers. PaidOnlyWhenTold is shared by every
 * QR payment: it checks that the QR image is set, that the page stays on its waiting step across
 * one poll, and that it moves to the done step only after the portal is told the current
 * Pay_order_no is paid. ServiceCalls registers itself as the request creator for the web service's
 * address and counts SOAP calls of one method while a body runs, which lets a test prove that only
 * one order is polled. Device.Unplug sits in finally blocks so a read device never outlasts its
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using Xunit;

namespace Tests
{
    /// <summary>Downloads, online and membership payment, the manager's payment collection, my e-invoices.</summary>
    public class PaymentTests
    {
        /// <summary>
        /// The company the payment tests read from the device; the amounts asserted below belong to
        /// its record.
        /// </summary>
        const string Name1001 = "成都示例科技有限公司", Tax1001 = "915101006543210001";

        /// <summary>
        /// The payment's QR is shown and its page waits while the order is unpaid; once the stand-in
        /// is told the order (Pay_order_no) is paid, the poll moves to the done page.
        /// </summary>
        static void PaidOnlyWhenTold(Main main, string qrImage, string tabs, string waiting, string done, string payQuery)
        {
            TabControl steps = Ui.Get<TabControl>(main, tabs);
            Assert.NotNull(Ui.Get<PictureBox>(main, qrImage).Image);
            // 3.3 seconds spans at least one three-second poll, so the page has checked the order
            // at least once while it is still unpaid.
            Ui.Pump(3300);
            Assert.Same(Ui.Get<TabPage>(main, waiting), steps.SelectedTab);
            // Marking the order paid between the two waits is the only thing that can move the
            // page; payQuery adds extra parameters such as the company.
            Portal.Get("/stub/pay?order=" + Ui.Get<string>(main, "Pay_order_no") + payQuery);
            Ui.Pump(3300);
            Assert.Same(Ui.Get<TabPage>(main, done), steps.SelectedTab);
        }

        /// <summary>Counts the web service's calls of one method (the requests it makes through WebRequest.Create) while a body runs.</summary>
        sealed class ServiceCalls : IWebRequestCreate
        {
            /// <summary>
            /// made is static and guarded by gate because WebRequest may call Create from any
            /// thread, timer callbacks included; null means no counting is active.
            /// </summary>
            static readonly object gate = new object();
            static List<HttpWebRequest> made;

            public WebRequest Create(Uri uri)
            {
                // CreateDefault uses only the scheme's default creator and not the registered
                // prefixes, so Create does not call itself again.
                HttpWebRequest request = (HttpWebRequest)WebRequest.CreateDefault(uri);
                lock (gate)
                    if (made != null) made.Add(request);
                return request;
            }

            /// <summary>How many calls of the web method the body makes, those of the program's own timers included.</summary>
            public static int Count(Main main, string method, Action body)
            {
                // The prefix is the service's own Url, so only web-service requests pass through
                // this creator; a second registration of the same prefix returns false and keeps
                // the first creator, which adds to the same static list.
                WebRequest.RegisterPrefix(Ui.Get<System.Web.Services.Protocols.SoapHttpClientProtocol>(main, "myWebService").Url, new ServiceCalls());
                List<HttpWebRequest> requests = new List<HttpWebRequest>();
                lock (gate) made = requests;
                try { body(); }
                finally { lock (gate) made = null; }
                // SOAP 1.1 names the operation in the SOAPAction header; the headers are read
                // after the body, once the protocol has filled them on the stored requests, and a
                // missing header counts as empty.
                return requests.Count(r => (r.Headers["SOAPAction"] ?? "").Contains("/" + method));
            }
        }

        [Fact]
        public void AnApplicationTileWhoseSoftwareIsMissingDownloadsTheInstaller()
        {
            Ui.Run(() =>
            {
                using (Main main = new Main())
                {
                    Ui.Load(main);
                    // The tile whose Tag starts with HKEY_ names a registry path, and its click is
                    // expected to offer the installer because the software is not found there.
                    Control tile = Ui.Get<Panel>(main, "pnl_application").Controls.Cast<Control>().First(c => c.Tag.ToString().StartsWith("HKEY_"));
                    // start is one second early so that a file time of coarse resolution still
                    // counts as written during the test.
                    DateTime start = DateTime.Now.AddSeconds(-1);
                    Ui.Call(main, "Img_Click", tile, EventArgs.Empty);
                    // Single throws unless exactly one DownloadForm is open, so a form left open
                    // by another test fails here.
                    DownloadForm form = Application.OpenForms.OfType<DownloadForm>().Single();
                    string file = form.FilePath;
                    using (new Dialogs(main, form))
                        Ui.Until(() => form.IsDisposed);
                    Assert.True(form.IsDisposed);
                    Assert.True(File.GetLastWriteTime(file) >= start);
                    // The saved file must equal what the portal serves for the installer, both
                    // read as text.
                    Assert.Equal(Portal.Get("/download/TaxAssistant_setup.exe"), File.ReadAllText(file));
                }
            });
        }

        [Fact]
        public void OnlinePaymentTotalsTheTickedServicesAndCompletesOnlyOnceThePaymentArrives()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // Opened from the sidebar with the company's device read: the page's load, then the sidebar's tax number, fill the payer box.
                // The device reader fills the sidebar through BeginInvoke; Mono loads a page on a tab change only with a handle.
                IntPtr handle = main.Handle, tabs = Ui.Get<TabControl>(main, "MainTabControl").Handle;
                try { Device.Read(main, Name1001, Tax1001); }
                finally { Device.Unplug(); }
                Ui.Pump(200);
                TextBox payer = Ui.Get<TextBox>(main, "txt_Pay_CompanyName");
                List<string> payers = new List<string>();
                // Every change of the payer box is recorded, so the assertion checks the order:
                // the company name from the page's load first, then the tax number from the
                // sidebar.
                payer.TextChanged += (s, e) => payers.Add(payer.Text);
                Ui.Click(main, "btn_onlinePayment_Click");
                Assert.Equal(new[] { Name1001, Tax1001 }, payers);
                Label amount = Ui.Get<Label>(main, "lbl_Pay_Amount");
                Assert.Equal(Name1001, Ui.Get<Label>(main, "lbl_Pay_CompanyName").Text);
                // 1060.00 totals the ticked services; unticking checkBox_399 takes 280.00 off,
                // leaving 780.00.
                Assert.Equal("1060.00", amount.Text);
                Ui.Find<CheckBox>(Ui.Get<Panel>(main, "pnl_productList"), "checkBox_399").Checked = false;
                Assert.Equal("780.00", amount.Text);

                // Submitted twice: only the last order is polled, once each three seconds.
                Ui.Click(main, "btn_submitPayment_Click");
                // Only the second submit runs inside the count, and 4.5 seconds spans one
                // three-second poll; a poller still running from the first submit would raise the
                // count to 2.
                Assert.Equal(1, ServiceCalls.Count(main, "is_order_payment", () =>
                {
                    Ui.Click(main, "btn_submitPayment_Click");
                    Ui.Pump(4500);
                }));
                PaidOnlyWhenTold(main, "pic_pay_img_code", "tbc_onlinePayment", "payment_step2", "payment_step3", "&company=" + Uri.EscapeDataString(Name1001));
            });
        }

        [Fact]
        public void TheOnlinePaymentPageFindsTheAmountByTheDevicesTaxNumber()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // The company's disk holds a newer name than the CRM's record; its tax number is the same.
                IntPtr handle = main.Handle, tabs = Ui.Get<TabControl>(main, "MainTabControl").Handle;
                try { Device.Read(main, "成都示例科技股份有限公司", Tax1001); }
                finally { Device.Unplug(); }
                // goonline_payment is called directly; the tax number shown and the amount of 480
                // come from the tax number's record, even though the name read from the disk
                // differs from it.
                main.goonline_payment();
                Assert.Equal(Tax1001, Ui.Get<Label>(main, "lbl_Pay_TaxNumber").Text);
                Assert.Equal("480", Ui.Get<Label>(main, "lbl_Pay_Amount").Text);
            });
        }

        [Fact]
        public void ANonMemberPaysForMembershipByQrAndSeesTheValidityOncePaid()
        {
            try
            {
                Ui.WithMain((main, dialogs) =>
                {
                    Device.Read(main, "成都测试商贸有限公司", "915101006543210002");
                    Ui.Click(main, "btn_Recovery_Click");
                    // The membership amount shown to this non-member after the restore button is
                    // clicked.
                    Assert.Equal("300", Ui.Get<Label>(main, "lbl_ApplyMember_Amount").Text);

                    Ui.Click(main, "btn_ApplyMember_payment_Click");
                    PaidOnlyWhenTold(main, "img_ApplyMember_erweima", "tbc_MemberApply", "apply_steup2", "apply_steup3", "&company=" + Uri.EscapeDataString("成都测试商贸有限公司"));
                    // The validity message starts with the date one year from now in yyyy-MM-dd
                    // form.
                    Assert.StartsWith("您已成功付费，服务有效期为：" + DateTime.Now.AddYears(1).ToString("yyyy-MM-dd"), Ui.Get<Label>(main, "label50").Text);
                });
            }
            finally { Device.Unplug(); }
        }

        /// <summary>Opens the manager area as the hidden double-click does and logs in.</summary>
        static void ManagerLogin(Main main, string password)
        {
            Ui.Click(main, "pictureBox21_Click");
            // The credentials are filled in before button1_Click reads them.
            Ui.Get<TextBox>(main, "txt_mange_user_name").Text = "admin01";
            Ui.Get<TextBox>(main, "txt_mange_pwd").Text = password;
            Ui.Click(main, "button1_Click");
        }

        [Fact]
        public void AManagerLogsInAndCollectsANewCustomersPaymentByQr()
        {
            Ui.WithMain((main, dialogs) =>
            {
                TabControl steps = Ui.Get<TabControl>(main, "tabControl1");
                ManagerLogin(main, "wrong");
                // A wrong password raises a MessageBoxForm and keeps tabPage4 selected; the right
                // one moves on to tabPage1.
                Assert.Contains("MessageBoxForm", dialogs.Text);
                Assert.Same(Ui.Get<TabPage>(main, "tabPage4"), steps.SelectedTab);
                ManagerLogin(main, "123456");
                Assert.Same(Ui.Get<TabPage>(main, "tabPage1"), steps.SelectedTab);

                Ui.Click(main, "btn_NewUser_Payment_Click");
                Ui.Get<TextBox>(main, "txt_man_pay_CompanyName").Text = "成都新客户科技有限公司";
                Ui.Get<TextBox>(main, "txt_man_pay_amount").Text = "480";
                Ui.Click(main, "pictureBox3_Click");
                // Pay_order_no holds the order just created, and the portal's payment page for it
                // must carry the new company's name.
                string order = Ui.Get<string>(main, "Pay_order_no");
                Assert.Contains("成都新客户科技有限公司", Portal.Get("/api/payment/pinganyun/index.aspx?order_id=" + order));
                // The empty query marks the manager's order paid without a company parameter.
                PaidOnlyWhenTold(main, "pic_man_pay_img_code", "tabControl1", "tabPage2", "tabPage3", "");
            });
        }

        [Fact]
        public void AManagerCollectsAnExistingCustomersRenewalByQr()
        {
            Ui.WithMain((main, dialogs) =>
            {
                ManagerLogin(main, "123456");
                Ui.Click(main, "btn_OldUser_Payment_Click");
                Ui.Get<TextBox>(main, "txt_olduser_payment").Text = "915101006543210002";
                // Typing the tax number looks the company up, filling its name and the 760.00 due;
                // ticking checkBox_401 adds 1200.00, for 1960.00.
                Assert.Equal("成都测试商贸有限公司", Ui.Get<Label>(main, "lbl_OldUser_CompanyName").Text);
                Assert.Equal("760.00", Ui.Get<Label>(main, "lbl_OldUser_Amount").Text);
                Ui.Find<CheckBox>(Ui.Get<Panel>(main, "pnl_olduser_serviceItems"), "checkBox_401").Checked = true;
                Assert.Equal("1960.00", Ui.Get<Label>(main, "lbl_OldUser_Amount").Text);

                Ui.Click(main, "btn_OldUser_ZhiFu_Click");
                // The order's payment page must carry the updated total of 1960.00.
                Assert.Contains("1960.00", Portal.Get("/api/payment/pinganyun/index.aspx?order_id=" + Ui.Get<string>(main, "Pay_order_no")));
                PaidOnlyWhenTold(main, "img_olduser_erweima", "tabControl1", "oldUser_OnlinePayment_setup2", "oldUser_OnlinePayment_setup3", "");
            });
        }

        [Fact]
        public void MyEInvoicesNeedATaxNumberThenListAndSaveThePdf()
        {
            try
            {
                Ui.WithMain((main, dialogs) =>
                {
                    Ui.Click(main, "pictureBox14_Click");
                    Ui.Click(main, "pic_invoice_seach_Click");
                    // Without a device read the search is refused with a message; after the read,
                    // the list shows four rows, the first holding 10000001 in column 7.
                    Assert.Contains("MsgBox:未读到您的开票设备", dialogs.Text);

                    Device.Read(main, Name1001, Tax1001);
                    Ui.Click(main, "pic_invoice_seach_Click");
                    DataGridView grid = Ui.Get<DataGridView>(main, "dgvmyinvoicelist");
                    Assert.Equal(4, grid.Rows.Count);
                    Assert.Equal("10000001", grid.Rows[0].Cells[7].Value);
                    // A click on row 0 fills txtSaveTextBox with the save path; the file is
                    // deleted first, so a PDF header found later proves the download wrote it.
                    Ui.Call(main, "dgvmyinvoicelist_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                    string file = Ui.Get<TextBox>(main, "txtSaveTextBox").Text;
                    File.Delete(file);
                    Ui.Click(main, "pic_invoice_download_Click");
                    // file_save in the dialog log shows that the save step was reached before the
                    // file is read.
                    Assert.Contains("file_save", dialogs.Text);
                    Assert.StartsWith("%PDF", File.ReadAllText(file));
                    File.Delete(file);
                });
            }
            finally { Device.Unplug(); }
        }
    }
}
