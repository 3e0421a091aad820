using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using Xunit;

namespace Tests
{
    /// <summary>Downloads, online and membership payment, the manager's payment collection, my e-invoices.</summary>
    public class PaymentTests
    {
        const string Name1001 = "成都示例科技有限公司", Tax1001 = "915101006543210001";

        /// <summary>Plugs a tax-control disk of the company in and lets the program read it (J7's path); the test pulls it out.</summary>
        static void ReadDevice(Main main, string name, string tax)
        {
            Device.Plug("kind=skp", "nsrmc=" + name, "nsrsbh=" + tax, "skpbh=661234567890", "swjgmc=国家税务总局成都市税务局", "password=88888888");
            Ui.Call(main, "GetSKPBaseInfo");
        }

        static CheckBox Box(Panel panel, string name)
        {
            return (CheckBox)panel.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AnApplicationTileWhoseSoftwareIsMissingDownloadsTheInstaller()
        {
            Ui.Run(() =>
            {
                using (Main main = new Main())
                {
                    Ui.Load(main);
                    Control tile = Ui.Get<Panel>(main, "pnl_application").Controls.Cast<Control>().First(c => c.Tag.ToString().StartsWith("HKEY_"));
                    DateTime start = DateTime.Now.AddSeconds(-1);
                    Ui.Call(main, "Img_Click", tile, EventArgs.Empty);
                    DownloadForm form = Application.OpenForms.OfType<DownloadForm>().Single();
                    string file = form.FilePath;
                    using (new Dialogs(main, form))
                        for (int i = 0; i < 100 && !form.IsDisposed; i++)
                            Ui.Pump(100);
                    Assert.True(form.IsDisposed);
                    Assert.True(File.GetLastWriteTime(file) >= start);
                    Assert.Equal(Portal.Get("/download/TaxAssistant_setup.exe"), File.ReadAllText(file));
                }
            });
        }

        [Fact]
        public void OnlinePaymentTotalsTheTickedServicesAndCompletesOnlyOnceThePaymentArrives()
        {
            Ui.Run(() =>
            {
                using (Main main = new Main())
                using (new Dialogs(main))
                {
                    Ui.Load(main);
                    Ui.Click(main, "btn_onlinePayment_Click");
                    Ui.Get<TextBox>(main, "txt_Pay_CompanyName").Text = Tax1001;
                    Label amount = Ui.Get<Label>(main, "lbl_Pay_Amount");
                    Assert.Equal(Name1001, Ui.Get<Label>(main, "lbl_Pay_CompanyName").Text);
                    Assert.Equal("1060.00", amount.Text);
                    Box(Ui.Get<Panel>(main, "pnl_productList"), "checkBox_399").Checked = false;
                    Assert.Equal("780.00", amount.Text);

                    Ui.Click(main, "btn_submitPayment_Click");
                    TabControl steps = Ui.Get<TabControl>(main, "tbc_onlinePayment");
                    Assert.NotNull(Ui.Get<PictureBox>(main, "pic_pay_img_code").Image);
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "payment_step2"), steps.SelectedTab);
                    Portal.Get("/stub/pay?order=" + Ui.Get<string>(main, "Pay_order_no") + "&company=" + Uri.EscapeDataString(Name1001));
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "payment_step3"), steps.SelectedTab);
                }
            });
        }

        [Fact]
        public void ANonMemberPaysForMembershipByQrAndSeesTheValidityOncePaid()
        {
            try
            {
                Ui.Run(() =>
                {
                    using (Main main = new Main())
                    using (new Dialogs(main))
                    {
                        Ui.Load(main);
                        ReadDevice(main, "成都测试商贸有限公司", "915101006543210002");
                        Ui.Click(main, "btn_Recovery_Click");
                        Assert.Equal("300", Ui.Get<Label>(main, "lbl_ApplyMember_Amount").Text);

                        Ui.Click(main, "btn_ApplyMember_payment_Click");
                        TabControl steps = Ui.Get<TabControl>(main, "tbc_MemberApply");
                        Assert.NotNull(Ui.Get<PictureBox>(main, "img_ApplyMember_erweima").Image);
                        Ui.Pump(3300);
                        Assert.Same(Ui.Get<TabPage>(main, "apply_steup2"), steps.SelectedTab);
                        Portal.Get("/stub/pay?order=" + Ui.Get<string>(main, "Pay_order_no") + "&company=" + Uri.EscapeDataString("成都测试商贸有限公司"));
                        Ui.Pump(3300);
                        Assert.Same(Ui.Get<TabPage>(main, "apply_steup3"), steps.SelectedTab);
                        Assert.StartsWith("您已成功付费，服务有效期为：" + DateTime.Now.AddYears(1).ToString("yyyy-MM-dd"), Ui.Get<Label>(main, "label50").Text);
                    }
                });
            }
            finally { Device.Unplug(); }
        }

        /// <summary>Opens the manager area as the hidden double-click does and logs in.</summary>
        static void ManagerLogin(Main main, string password)
        {
            Ui.Click(main, "pictureBox21_Click");
            Ui.Get<TextBox>(main, "txt_mange_user_name").Text = "admin01";
            Ui.Get<TextBox>(main, "txt_mange_pwd").Text = password;
            Ui.Click(main, "button1_Click");
        }

        [Fact]
        public void AManagerLogsInAndCollectsANewCustomersPaymentByQr()
        {
            Ui.Run(() =>
            {
                using (Main main = new Main())
                using (Dialogs dialogs = new Dialogs(main))
                {
                    Ui.Load(main);
                    TabControl steps = Ui.Get<TabControl>(main, "tabControl1");
                    ManagerLogin(main, "wrong");
                    Assert.Contains("MessageBoxForm", dialogs.Text);
                    Assert.Same(Ui.Get<TabPage>(main, "tabPage4"), steps.SelectedTab);
                    ManagerLogin(main, "123456");
                    Assert.Same(Ui.Get<TabPage>(main, "tabPage1"), steps.SelectedTab);

                    Ui.Click(main, "btn_NewUser_Payment_Click");
                    Ui.Get<TextBox>(main, "txt_man_pay_CompanyName").Text = "成都新客户科技有限公司";
                    Ui.Get<TextBox>(main, "txt_man_pay_amount").Text = "480";
                    Ui.Click(main, "pictureBox3_Click");
                    string order = Ui.Get<string>(main, "Pay_order_no");
                    Assert.Contains("成都新客户科技有限公司", Portal.Get("/api/payment/pinganyun/index.aspx?order_id=" + order));
                    Assert.NotNull(Ui.Get<PictureBox>(main, "pic_man_pay_img_code").Image);
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "tabPage2"), steps.SelectedTab);
                    Portal.Get("/stub/pay?order=" + order);
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "tabPage3"), steps.SelectedTab);
                }
            });
        }

        [Fact]
        public void AManagerCollectsAnExistingCustomersRenewalByQr()
        {
            Ui.Run(() =>
            {
                using (Main main = new Main())
                using (new Dialogs(main))
                {
                    Ui.Load(main);
                    ManagerLogin(main, "123456");
                    Ui.Click(main, "btn_OldUser_Payment_Click");
                    Ui.Get<TextBox>(main, "txt_olduser_payment").Text = "915101006543210002";
                    Assert.Equal("成都测试商贸有限公司", Ui.Get<Label>(main, "lbl_OldUser_CompanyName").Text);
                    Assert.Equal("760.00", Ui.Get<Label>(main, "lbl_OldUser_Amount").Text);
                    Box(Ui.Get<Panel>(main, "pnl_olduser_serviceItems"), "checkBox_401").Checked = true;
                    Assert.Equal("1960.00", Ui.Get<Label>(main, "lbl_OldUser_Amount").Text);

                    TabControl steps = Ui.Get<TabControl>(main, "tabControl1");
                    Ui.Click(main, "btn_OldUser_ZhiFu_Click");
                    string order = Ui.Get<string>(main, "Pay_order_no");
                    Assert.Contains("1960.00", Portal.Get("/api/payment/pinganyun/index.aspx?order_id=" + order));
                    Assert.NotNull(Ui.Get<PictureBox>(main, "img_olduser_erweima").Image);
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "oldUser_OnlinePayment_setup2"), steps.SelectedTab);
                    Portal.Get("/stub/pay?order=" + order);
                    Ui.Pump(3300);
                    Assert.Same(Ui.Get<TabPage>(main, "oldUser_OnlinePayment_setup3"), steps.SelectedTab);
                }
            });
        }

        [Fact]
        public void MyEInvoicesNeedATaxNumberThenListAndSaveThePdf()
        {
            try
            {
                Ui.Run(() =>
                {
                    using (Main main = new Main())
                    using (Dialogs dialogs = new Dialogs(main))
                    {
                        Ui.Load(main);
                        Ui.Click(main, "pictureBox14_Click");
                        Ui.Click(main, "pic_invoice_seach_Click");
                        Assert.Contains("MsgBox:未读到您的开票设备", dialogs.Text);

                        ReadDevice(main, Name1001, Tax1001);
                        Ui.Click(main, "pic_invoice_seach_Click");
                        DataGridView grid = Ui.Get<DataGridView>(main, "dgvmyinvoicelist");
                        Assert.Equal(4, grid.Rows.Count);
                        Assert.Equal("10000001", grid.Rows[0].Cells[7].Value);
                        Ui.Call(main, "dgvmyinvoicelist_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                        string file = Ui.Get<TextBox>(main, "txtSaveTextBox").Text;
                        File.Delete(file);
                        Ui.Click(main, "pic_invoice_download_Click");
                        Assert.Contains("file_save", dialogs.Text);
                        Assert.StartsWith("%PDF", File.ReadAllText(file));
                        File.Delete(file);
                    }
                });
            }
            finally { Device.Unplug(); }
        }
    }
}
