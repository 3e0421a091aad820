/*
 * Tests what Main does once a tax device is plugged in. Each test starts Main through WithDevice
 * with a device written as key=value lines, then waits with Identified until the sidebar names the
 * company and its contract table is set. It then drives the invoice query, one-click help, the
 * payment page or the member centre. Password prompts are answered by Passwords, which also
 * records each prompt's message. Replug swaps devices inside one test, so that state one company
 * leaves behind (the help flag, the payment items) can be checked against the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.PopupForm;
using Xunit;

namespace Tests
{
    /// <summary>The jobs that begin with the plugged-in tax device (J7, J10, J21, J22).</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Lines are joined by \n and split again before use; kind=skp is one of the three kinds
        /// ManagementObjectSearcher maps to a device name, and tests append more lines such as a
        /// password or invoice fields.
        /// </summary>
        const string Skp1001 = "kind=skp\nnsrmc=成都示例科技有限公司\nnsrsbh=915101006543210001\nskpbh=661234567890\nswjgmc=国家税务总局成都市税务局";

        /// <summary>Starts Main with the device plugged in (<see cref="Ui.WithDevice"/>), then resets the typed passwords, which outlive the form.</summary>
        static void WithDevice(string device, Action<Main, Dialogs> body)
        {
            // The finally runs even when the body fails, so a password typed in one test does not
            // reach the next; the chained assignment sets both static passwords to 88888888.
            try { Ui.WithDevice(device.Split('\n'), body); }
            finally { ApplicationConfig.Skpkl = ApplicationConfig.UkeyKl = "88888888"; }
        }

        /// <summary>Waits until the sidebar shows the company name.</summary>
        static void Identified(Main main, string name)
        {
            // Requires dtSkwContract as well as the name, so the steps after Identified find the
            // contract table set, not just the label.
            Ui.Until(() => Ui.Get<Label>(main, "lbl_compayName").Text == name && User(main).dtSkwContract != null);
            Assert.Equal(name, Ui.Get<Label>(main, "lbl_compayName").Text);
            Ui.Pump(200);
        }

        /// <summary>Answers each password dialog with the next password; records what each one said.</summary>
        static Func<Form, DialogResult> Passwords(List<string> infos, params string[] passwords)
        {
            return f =>
            {
                // infos.Count is both the number of prompts answered and the index of the next
                // password; once the passwords run out, and for any other form, the dialog is
                // cancelled. With ("11111111", "12345678") the first prompt gets the wrong one,
                // and the second prompt's message, infos[1], tells the tries left.
                if (!(f is UpdatePwd) || infos.Count >= passwords.Length) return DialogResult.Cancel;
                Ui.Get<TextBox>(f, "txt_pwd").Text = passwords[infos.Count];
                // The message is read from the dialog being answered, so infos[i] is what the
                // prompt said when password i was typed.
                infos.Add(((UpdatePwd)f).info);
                return DialogResult.OK;
            };
        }

        static EVLALIO.GalviVan.Model.User User(Main main)
        {
            return Ui.Get<EVLALIO.GalviVan.Model.User>(main, "userInfo");
        }

        [Fact]
        public void SkpWithAChangedPasswordIdentifiesTheMemberAndClearsOnUnplug()
        {
            WithDevice(Skp1001 + "\npassword=12345678", (main, dialogs) =>
            {
                var infos = new List<string>();
                dialogs.Answer = Passwords(infos, "12345678");
                Identified(main, "成都示例科技有限公司");
                Assert.Equal("915101006543210001", Ui.Get<Label>(main, "lbl_compayTaxNo").Text);
                // A single recorded prompt means the first password typed was accepted, with no
                // retry.
                Assert.Single(infos);
                Assert.True(User(main).IsMember);
                // After Unplug the sidebar falls back to --- for both name and tax number.
                Device.Unplug();
                Ui.Until(() => Ui.Get<Label>(main, "lbl_compayTaxNo").Text == "---");
                Assert.Equal("---", Ui.Get<Label>(main, "lbl_compayName").Text);
                Assert.Equal("---", Ui.Get<Label>(main, "lbl_compayTaxNo").Text);
            });
        }

        [Fact]
        public void JspIdentifiesTheCompanyByItsCrmName()
        {
            // The disk answers no tax number at first (not ready yet); the reader's thread leaves the labels to the UI thread.
            WithDevice("kind=jsp\nkpno=1\nareacode=5101", (main, dialogs) =>
            {
                List<string> offUiThread = new List<string>();
                Thread ui = Thread.CurrentThread;
                foreach (Label label in new[] { Ui.Get<Label>(main, "lbl_compayName"), Ui.Get<Label>(main, "lbl_ServiceCompany") })
                    label.TextChanged += (s, e) => { if (Thread.CurrentThread != ui) offUiThread.Add(label.Name); };
                // Blanking the service-company label first makes the later fill a real change, so
                // TextChanged fires and its thread is checked.
                Ui.Get<Label>(main, "lbl_ServiceCompany").Text = "";
                Ui.Pump(2500);
                // Plug adds the tax number; the company is then found by the name the CRM holds
                // for that number, and it is no member.
                Device.Plug("kind=jsp", "nsrsbh=915101006543210002", "kpno=1", "areacode=5101");
                Identified(main, "成都测试商贸有限公司");
                Assert.Equal("915101006543210002", Ui.Get<Label>(main, "lbl_compayTaxNo").Text);
                Assert.False(User(main).IsMember);
                Assert.Equal("成都示例财税服务有限公司", Ui.Get<Label>(main, "lbl_ServiceCompany").Text);
                Assert.Empty(offUiThread);
            });
        }

        [Fact]
        public void UkeyWrongPasswordShowsTheTriesLeftThenTheRightOneIdentifies()
        {
            WithDevice("kind=ukey\nnsrmc=成都新办餐饮有限公司\nnsrsbh=915101006543210003\nskpbh=539900001111\nswjgmc=国家税务总局成都市税务局\npassword=12345678", (main, dialogs) =>
            {
                var infos = new List<string>();
                dialogs.Answer = Passwords(infos, "11111111", "12345678");
                Identified(main, "成都新办餐饮有限公司");
                Assert.Equal("设备口令验证错误，剩余4次机会,请谨慎操作", infos[1]);
            });
        }

        [Fact]
        public void QueryInvoiceListsTheRemainingInvoicesPerType()
        {
            // Fields per type suffix: remaining count and closing date as yyyyMMdd; the 004 values
            // appear in the line with 25, the 026 values in the line with 300, with the date
            // written with dashes.
            WithDevice(Skp1001 + "\nzsyfs.004=25\nkpjzsj.004=20990115\nzsyfs.026=300\nkpjzsj.026=20990115", (main, dialogs) =>
            {
                Identified(main, "成都示例科技有限公司");
                Ui.Click(main, "btn_QueryInvoice_Click");
                Panel panel = Ui.Get<Panel>(main, "panel_invoice");
                Ui.Until(() => panel.Controls.Count == 4);
                // Texts are joined with | so each Contains below can match within one control's
                // line.
                string rows = string.Join("|", panel.Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("专用发票：剩余份数 25  开票截止日期：2099-01-15", rows);
                Assert.Contains("电子发票：剩余份数 300 开票截止日期：2099-01-15", rows);
                Assert.Contains("已反写", rows);
            });
        }

        [Fact]
        public void OneClickHelpSendsANonPayerToPaymentAndStartsHelpForAPayer()
        {
            // The temp file named by TAXDEVICE_LOG stays empty after the non-payer's click, while
            // the member's click leads to StartBW8Client in it.
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("TAXDEVICE_LOG", log);
            WithDevice("kind=jsp\nnsrsbh=915101006543210003", (main, dialogs) =>
            {
                Identified(main, "成都新办餐饮有限公司");
                // A company without contracts is told it is not a paying user and taken to the
                // online_payment tab.
                Ui.Click(main, "pictureBox12_Click");
                Assert.Contains("您尚不是我们的付费用户", dialogs.Text);
                Assert.Same(Ui.Get<TabPage>(main, "online_payment"), Ui.Get<TabControl>(main, "MainTabControl").SelectedTab);
                Assert.Equal("", File.ReadAllText(log));

                // The member's help click goes ahead instead of being sent to payment.
                Replug(main, Skp1001, "成都示例科技有限公司");
                Ui.Click(main, "pictureBox12_Click");
                Ui.Until(() => File.ReadAllText(log).Contains("StartBW8Client"));
                Assert.Contains("StartBW8Client", File.ReadAllText(log));
            });
        }

        /// <summary>Pulls the device out, waits for the sidebar to clear, then plugs the other company's in.</summary>
        static void Replug(Main main, string device, string name)
        {
            Device.Unplug();
            // Waiting for the tax number to clear makes the form take in the unplug before the
            // next device appears, so Identified then waits for the new company, not for a
            // leftover of the old.
            Ui.Until(() => Ui.Get<Label>(main, "lbl_compayTaxNo").Text == "---");
            Device.Plug(device.Split('\n'));
            Identified(main, name);
        }

        /// <summary>The payment page's items (their checkboxes' names) and total.</summary>
        static string PaymentItems(Main main)
        {
            Panel items = Ui.Get<Panel>(main, "pnl_productList");
            // Result looks like checkBox_KaiPiao,checkBox_400 680.00: checkbox names joined by
            // commas, a space, then the total label.
            return string.Join(",", items.Controls.OfType<CheckBox>().Select(c => c.Name)) + " " + Ui.Get<Label>(main, "lbl_Pay_Amount").Text;
        }

        [Fact]
        public void HelpsPlatformFeeIsLeftBehindWhenTheNextCompanyPaysOrIsSentToRenew()
        {
            const string NoContracts = "kind=jsp\nnsrsbh=915101006543210003";
            WithDevice(NoContracts, (main, dialogs) =>
            {
                IntPtr tabs = Ui.Get<TabControl>(main, "MainTabControl").Handle; // Mono loads a page on a tab change only with a handle
                Identified(main, "成都新办餐饮有限公司");
                Ui.Click(main, "pictureBox12_Click");
                // Help for the company without contracts sets the flag and puts
                // checkBox_PlatformService first on the payment page.
                Assert.StartsWith("checkBox_PlatformService ", PaymentItems(main));

                Replug(main, Skp1001, "成都示例科技有限公司");
                Ui.Click(main, "btn_onlinePayment_Click");
                Assert.Equal("成都示例科技有限公司", Ui.Get<Label>(main, "lbl_Pay_CompanyName").Text);
                // The member opening payment itself gets its own name and three items totalling
                // 1060.00, without the platform-service item the previous company's help left.
                Assert.Equal("checkBox_KaiPiao,checkBox_398,checkBox_399 1060.00", PaymentItems(main));

                // Help sets the flag again, then the company with an expired contract asks for help.
                Replug(main, NoContracts, "成都新办餐饮有限公司");
                Ui.Click(main, "pictureBox12_Click");
                // The company with an expired contract asks for help right after another company's
                // help click set the flag again.
                Replug(main, "kind=jsp\nnsrsbh=915101006543210004", "成都过期商务有限公司");
                dialogs.Shown.Clear();
                Ui.Click(main, "pictureBox12_Click");
                Assert.Contains("您有尚未续费的合同", dialogs.Text);
                Assert.Equal("成都过期商务有限公司", Ui.Get<Label>(main, "lbl_Pay_CompanyName").Text);
                // It is sent to renew instead: its own name, KaiPiao plus the item to renew,
                // 680.00, and again no platform-service item.
                Assert.Equal("checkBox_KaiPiao,checkBox_400 680.00", PaymentItems(main));
            });
        }

        [Fact]
        public void ACompanyTheCrmDoesNotKnowIsSentToPayForHelpAndHasNoContactsInTheEnterpriseCentre()
        {
            Ui.Run(() =>
            {
                try
                {
                    // No WithDevice here: the company comes from Device.Read with a name and tax
                    // number the CRM lacks, and the finally unplugs even when an assert fails.
                    using (Main main = new Main())
                    using (Dialogs dialogs = new Dialogs(main))
                    {
                        Device.Read(main, "成都未录入有限公司", "915101009999999999");
                        Ui.Click(main, "pictureBox12_Click");
                        Assert.Contains("您尚不是我们的付费用户", dialogs.Text);
                        Assert.Equal("online_payment", Ui.Tab(main));
                        Ui.Click(main, "btn_memberCenter_Click");
                        Assert.Equal("member_center", Ui.Tab(main));
                        // Name and mobile are concatenated, so this one check requires both fields
                        // to be empty.
                        Assert.Equal("", Ui.Get<TextBox>(main, "txt_Name").Text + Ui.Get<TextBox>(main, "txt_mobile").Text);
                    }
                }
                finally { Device.Unplug(); }
            });
        }

        [Fact]
        public void MemberCentreShowsTheCompanyAndUpdatesTheContactWithTheSmsCode()
        {
            WithDevice(Skp1001, (main, dialogs) =>
            {
                Identified(main, "成都示例科技有限公司");
                Ui.Click(main, "btn_memberCenter_Click");
                Assert.Equal("成都示例科技有限公司", Ui.Get<Label>(main, "lbl_CompanyName").Text);
                Assert.Equal("会员", Ui.Get<Label>(main, "lbl_level").Text);
                Assert.Contains(Ui.Get<Panel>(main, "pnl_service_list").Controls.Cast<Control>(), c => c.Text == "服务项目：会员服务");
                Assert.Equal("张伟", Ui.Get<TextBox>(main, "txt_Name").Text);

                // Next(100000, 999999) gives a six-digit value up to 999998, so the final check
                // can only pass if this submit saved it.
                string qq = new Random().Next(100000, 999999).ToString();
                Ui.Get<TextBox>(main, "txt_qq").Text = qq;
                Ui.Click(main, "btn_sendMsg_Click");
                // The SMS code comes from /stub/sms for the contact's mobile rather than being
                // typed by hand.
                Ui.Get<TextBox>(main, "txt_code").Text = Portal.Get("/stub/sms?mobile=13800000001");
                Ui.Click(main, "btn_submit_Click");
                Assert.Equal("联系人信息修改成功！", Ui.Get<Label>(main, "lbl_info").Text);
                Assert.Equal(qq, WebService.GetWebService.GetCrmPersonInfo(1001).Tables[0].Rows[0]["qq"].ToString());
            });
        }

        [Fact]
        public void NonSkpInvoiceQueryAndEmptyContactFieldsAreRefused()
        {
            WithDevice("kind=jsp\nnsrsbh=915101006543210002", (main, dialogs) =>
            {
                Identified(main, "成都测试商贸有限公司");
                Ui.Click(main, "btn_QueryInvoice_Click");
                // The invoice query serves skp devices only, so this jsp device is refused with a
                // message.
                Assert.Contains("目前只支持税控盘发票信息查询！", dialogs.Text);

                Ui.Click(main, "btn_memberCenter_Click");
                Label info = Ui.Get<Label>(main, "lbl_info");
                // Submit checks the fields in order: the name first, then the mobile.
                Ui.Click(main, "btn_submit_Click");
                Assert.Equal("请输入联系人姓名！", info.Text);
                Ui.Get<TextBox>(main, "txt_Name").Text = "王芳";
                Ui.Click(main, "btn_submit_Click");
                Assert.Equal("请输入联系人手机号！", info.Text);
                Ui.Get<TextBox>(main, "txt_mobile").Text = "13800000002";
                Ui.Click(main, "btn_sendMsg_Click");
                // Even with a mobile typed and a code sent, a submit with no code typed still
                // gives the mobile message, and nothing is stored: the CRM has no person for 1002.
                Ui.Click(main, "btn_submit_Click");
                Assert.Equal("请输入联系人手机号！", info.Text);
                Assert.Equal(0, WebService.GetWebService.GetCrmPersonInfo(1002).Tables[0].Rows.Count);
            });
        }
    }
}
