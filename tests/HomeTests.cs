/*
 * Exercises the home page of Main by calling its handlers by method name through Ui.Click or
 * Ui.Call, then checking the selected tab, label texts or the dialog log that Dialogs keeps. Each
 * test gets its form and dialog recorder from Ui.WithMain. Tiles are picked by their position
 * among a panel's controls, so the tests depend on the order in which the page adds them. Where a
 * popup form is expected, dialogs.Answer is replaced before the click so the form can be read and
 * then dismissed with Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.PopupForm;
using Xunit;

namespace Tests
{
    /// <summary>The home page's web-service parts (J2–J6, J8) and the small pages (J25).</summary>
    public class HomeTests
    {
        /// <summary>
        /// Returns the control at a position in the named panel as a PictureBox; an index past the
        /// panel's control count throws, and so does a control of another type.
        /// </summary>
        static PictureBox Tile(Main main, string panel, int index)
        {
            return (PictureBox)Ui.Get<Panel>(main, panel).Controls[index];
        }

        [Fact]
        public void TheBannerRotatesAndAClickOpensThePromotedItem()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // The banner carries its position buttons as radio buttons inside the picture, and
                // four are expected.
                PictureBox banner = (PictureBox)Ui.Get<Panel>(main, "pnl_banner").Controls["banner_pic"];
                Assert.Equal(4, banner.Controls.OfType<RadioButton>().Count());
                // A single tick of the rotation timer must leave banner_id1 checked before the
                // banner is clicked.
                Ui.Click(main, "timer_banner_Tick");
                Assert.True(((RadioButton)banner.Controls["banner_id1"]).Checked);
                // Clicking the banner opens the detail tab, and label60's breadcrumb names the
                // item promoted by the banner.
                Ui.Click(main, "Picbok_banner_Click");
                Assert.Equal("services_detail", Ui.Tab(main));
                Assert.Equal("当前位置：首页》产品中心》电子发票平台", Ui.Get<Label>(main, "label60").Text);
            });
        }

        [Fact]
        public void TaxAreaTilesOpenTheirArticle()
        {
            Ui.WithMain((main, dialogs) =>
            {
                Assert.Equal(3, Ui.Get<Panel>(main, "pnl_serviceContent").Controls.Count);
                // The first of the three tax-area tiles is expected to open its article on the
                // same detail tab, checked through the same breadcrumb label.
                Ui.Call(main, "ImgTaxArea_Click", Tile(main, "pnl_serviceContent", 0), EventArgs.Empty);
                Assert.Equal("services_detail", Ui.Tab(main));
                Assert.Equal("当前位置：首页》产品中心》发票查验助手", Ui.Get<Label>(main, "label60").Text);
            });
        }

        [Fact]
        public void RecommendedApplicationTilesComeFromBanner13AndAnEmptyOneIsInDevelopment()
        {
            Ui.WithMain((main, dialogs) =>
            {
                Assert.Equal(3, Ui.Get<Panel>(main, "pnl_application").Controls.Count);
                // Tiles keep their target in Tag: the first holds a web address, while clicking
                // the third is expected to report, in a message box, that the service is still in
                // development.
                Assert.StartsWith("http://", (string)Tile(main, "pnl_application", 0).Tag);
                Ui.Call(main, "Img_Click", Tile(main, "pnl_application", 2), EventArgs.Empty);
                Assert.Contains("MsgBox:服务正在开发中", dialogs.Text);
            });
        }

        [Fact]
        public void HeadlineUnreadCountQrCodeAndPromotionPopup()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // StartsWith leaves room for whatever follows the first notice title and its
                // padding spaces.
                Assert.StartsWith("关于开展2026年度增值税发票系统升级的通知   ", Ui.Get<Label>(main, "lbl_notice").Text);
                // The expected count comes from the same service call the page makes, so the label
                // is compared with the live number rather than a fixed one.
                int unread = WebService.GetWebService.GetUnreadNoticeNumber("");
                Assert.Equal("通知公告（" + unread + "）", Ui.Get<Label>(main, "lbl_UnreadMessages_Number").Text);
                Assert.Equal("http://www.portal.example/upload/blank.png", Ui.Get<PictureBox>(main, "img_gongzhonghao").ImageLocation);
                string popup = null;
                // Records the image address of the promotion popup and cancels every dialog, the
                // popup included.
                dialogs.Answer = f => { if (f is PilotImplementation) popup = ((WeixinImg)f).ImgUrl; return DialogResult.Cancel; };
                Ui.Click(main, "pictureBox9_Click");
                Assert.Equal("http://www.portal.example/upload/banner.png", popup);
                // No device has been read in this test, so the click also reports that no
                // invoicing device was found.
                Assert.Contains("MsgBox:系统暂未检测到开票设备", dialogs.Text);
            });
        }

        [Fact]
        public void TheUpdateCheckOfTheCurrentVersionDoesNothing()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // UpdateStateCode stays 0 when the running version needs no update, and no message
                // about a missing updater is logged.
                Assert.Equal(0, Ui.Get<int>(main, "UpdateStateCode"));
                Assert.DoesNotContain("更新程序不存在", dialogs.Text);
            });
        }

        [Fact]
        public void UnreadMessageAndUnregisteredCompanyPopups()
        {
            // shown and polling are written inside the UI run and read after it; each popup call
            // overwrites shown with its own dialog log.
            string shown = null;
            bool polling = false;
            // Builds a new Main for one company, reads its device, fires one unread tick and keeps
            // the dialog log; the device is unplugged even when the run throws.
            Action<string, string> popup = (name, taxNo) => Ui.Run(() =>
            {
                try
                {
                    using (Main main = new Main())
                    using (Dialogs dialogs = new Dialogs(main))
                    {
                        Device.Read(main, name, taxNo);
                        // The program's polling timer: stopped while its popup is open.
                        Timer timer = new Timer { Interval = 3000, Enabled = true };
                        // Notes whether the timer was still enabled when any popup appeared; the
                        // tick handler is expected to stop it first, so the test asserts false.
                        dialogs.Answer = f => { polling |= timer.Enabled; return DialogResult.Cancel; };
                        Ui.Call(main, "Timer_unread_Tick", timer, EventArgs.Empty);
                        shown = dialogs.Text;
                    }
                }
                finally { Device.Unplug(); }
            });
            int before;
            // Opening the popup should mark one message read, so the unread count drops by one,
            // for example from 3 to 2.
            WebService.GetWebService.GetUnReadMessage("成都过期商务有限公司", out before);
            popup("成都过期商务有限公司", "915101006543210004");
            Assert.Contains("InfoDetails:", shown);
            Assert.False(polling);
            int after;
            WebService.GetWebService.GetUnReadMessage("成都过期商务有限公司", out after);
            Assert.Equal(before - 1, after);
            // A tax number the service has no record of gets the enterprise information form
            // instead of the message details.
            popup("成都未录入有限公司", "915101009999999999");
            Assert.Contains("EnterpriseInfo:", shown);
        }

        [Fact]
        public void SmallPagesAndNavigation()
        {
            Ui.WithMain((main, dialogs) =>
            {
                // Each navigation button is checked by the name of the tab it selects.
                Ui.Click(main, "btn_product_Click");
                Assert.Equal("products", Ui.Tab(main));
                Ui.Click(main, "btn_home_Click");
                Assert.Equal("home", Ui.Tab(main));
                Ui.Click(main, "btn_menu_about_Click");
                Assert.Equal("aboutUs", Ui.Tab(main));
                string guide = null;
                dialogs.Answer = f => { if (f is WeixinImg) guide = ((WeixinImg)f).ImgUrl; return DialogResult.Cancel; };
                Ui.Click(main, "btn_novice_guide_Click");
                Assert.Equal("http://www.portal.example/upload/banner.png", guide);
                // The download form is closed through its own close handler before Cancel is
                // returned, and its FilePath is kept for the check.
                dialogs.Answer = f => { if (f is DownloadForm) { guide = ((DownloadForm)f).FilePath; Ui.Click(f, "btn_close_Click"); } return DialogResult.Cancel; };
                Ui.Click(main, "btn_ofd_Click");
                Assert.EndsWith("OFDReader.exe", guide);
                Ui.Click(main, "btn_min_Click");
                // Minimising is checked directly on the form's WindowState.
                Assert.Equal(FormWindowState.Minimized, main.WindowState);
            });
        }
    }
}
