/*
 * Drives the portal pages of Main without showing the form and checks the controls they fill, plus
 * the read marks and trial applications the portal keeps. Each test builds a Main through Open,
 * which sets the company on the user. Each step then names one of Main's event handlers with its
 * sender and arguments. Read state is checked twice over: by title colour (red unread, blue read)
 * and through ReadMarks, which asks the web service for the whole channel. Revisit leaves a page
 * and comes back, so the control counts prove that re-entering a page does not add its rows or
 * tiles again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Model;
using ThoughtWorks.QRCode.Codec;
using Xunit;

namespace Tests
{
    /// <summary>Notices, message centre, product centre, tax services, partner merchants, article detail (J15–J20).</summary>
    public class ArticleTests
    {
        /// <summary>
        /// Gives a Main a company without a device: the name and tax number go onto the User kept
        /// in userInfo, and the read marks and trial applications checked later are recorded under
        /// that name. Empty strings give a Main with no company, which the product, merchant and
        /// detail tests use.
        /// </summary>
        static Main Open(string company, string taxNo)
        {
            // Not shown, since showing runs Main_Load, whose device polling would replace this company.
            // The tab strip needs a window to raise SelectedIndexChanged.
            Main main = new Main();
            IntPtr handle = Ui.Get<TabControl>(main, "MainTabControl").Handle;
            User user = Ui.Get<User>(main, "userInfo");
            user.Nsrmc = company;
            user.Nsrsbh = taxNo;
            return main;
        }

        /// <summary>The stand-in's read marks of the company, one digit per article in id order.</summary>
        static string ReadMarks(string channel, string company)
        {
            int total;
            // Reads the channel's articles for the company in ascending id order, so the 12
            // notices give a 12-character string whose last character belongs to the highest id:
            // "000000000001" means only that article is read.
            DataTable table = WebService.GetWebService.ReadArticleList(channel, 0, 100, 1, "", company, "id asc", out total);
            return string.Concat(table.Rows.Cast<DataRow>().Select(r => r["isread"]));
        }

        /// <summary>The control's own Visible setting (Mono keeps it in is_visible), whatever its unshown parents.</summary>
        static bool Visible(Control control)
        {
            // Control.Visible also reports false while any parent is hidden, and the form here is
            // never shown, so the private field is read instead; on a runtime without is_visible,
            // GetField gives null and the call throws.
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        [Fact]
        public void NoticesListPageShowAndMarkAllRead()
        {
            Ui.Run(() =>
            {
                // Companies of their own, so that no other test's read marks meet these.
                string company = "成都公告阅读甲有限公司", other = "成都公告阅读乙有限公司";
                using (Main main = Open(company, "915101006543219901"))
                using (Dialogs dialogs = new Dialogs(main))
                {
                    // The unread-count handler opens the notices list: 12 notices at 10 rows a
                    // page, so page 1 shows 10 rows and the pager counts all 12.
                    Ui.Click(main, "lbl_UnreadMessages_Number_Click_1");
                    DataGridView grid = Ui.Get<DataGridView>(main, "dgvnewlist");
                    Panel pager = Ui.Get<Panel>(main, "panel_new_page");
                    Assert.Equal(10, grid.Rows.Count);
                    Assert.Equal("共12记录", Ui.Find<Label>(pager, "new_page_count").Text);
                    PictureBox readAll = Ui.Get<PictureBox>(main, "pic_read_news");
                    // The mark-all-read picture must be visible in its own right and lie wholly
                    // inside its parent's client area, so a layout that pushes it off the panel
                    // fails here.
                    Assert.True(Visible(readAll) && readAll.Parent.ClientRectangle.Contains(readAll.Bounds));
                    // Page button 2 gives the remaining 12 − 10 = 2 notices; the second shows 112
                    // in column 1, the value the title label found further down is named after.
                    Ui.Call(main, "new_page_Click", Ui.Find<Button>(pager, "new_page_btn2"), EventArgs.Empty);
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("112", grid.Rows[1].Cells[1].Value.ToString());

                    // A cell click at column 2 of row 1 opens that notice in the browser in place
                    // of the grid; the next check shows this records no read mark, since all 12
                    // digits are still 0.
                    Ui.Call(main, "dgvnewlist_CellClick", grid, new DataGridViewCellEventArgs(2, 1));
                    WebBrowser page = Ui.Get<WebBrowser>(main, "webBrowsernews");
                    Assert.True(Visible(page) && !Visible(grid));

                    Assert.Equal("000000000000", ReadMarks("News", company));
                    // Marking all read turns every digit to 1 and repaints the titles blue.
                    Ui.Click(main, "pic_read_news_Click");
                    Assert.Equal("111111111111", ReadMarks("News", company));
                    Label title = Ui.Find<Label>(grid, "dgvnewlist_title112");
                    Assert.Equal(Color.Blue, title.ForeColor);

                    // The list stays on screen when another company's device is plugged in: a click marks that one notice read for it.
                    Ui.Get<User>(main, "userInfo").Nsrmc = other;
                    Ui.Call(main, "dgvnewlist_title_Click", title, EventArgs.Empty);
                    Assert.Equal("000000000001", ReadMarks("News", other));
                    // The single dialog of the whole test is the confirmation from marking all
                    // read; opening a notice by cell or by title shows none.
                    Assert.Equal(new[] { "MessageBoxForm:已全部阅读完成！" }, dialogs.Shown);
                }
            });
        }

        /// <summary>Leaves the page for the home page and comes back, as the menu does.</summary>
        static void Revisit(Main main, string tab)
        {
            TabControl tabs = Ui.Get<TabControl>(main, "MainTabControl");
            // Setting SelectedTab to the tab already selected raises no change, so going through
            // home first makes the second assignment a real change that loads the page again.
            tabs.SelectedTab = Ui.Get<TabPage>(main, "home");
            tabs.SelectedTab = Ui.Get<TabPage>(main, tab);
        }

        [Fact]
        public void MessageCentreListPageReadOneAndMarkAllRead()
        {
            Ui.Run(() =>
            {
                string company = "成都消息阅读有限公司";
                using (Main main = Open(company, "915101006543219903"))
                using (Dialogs dialogs = new Dialogs(main))
                {
                    // The message centre opens with message 201 in red, the unread colour, and the
                    // pager counting 12 messages.
                    Ui.Click(main, "label41_Click");
                    Panel list = Ui.Get<Panel>(main, "dgv_notify_list");
                    Panel pager = Ui.Get<Panel>(main, "panel_notify_page");
                    Assert.Equal(Color.Red, Ui.Find<Label>(list, "dgv_notify_list_title201").ForeColor);
                    Assert.Equal("共12记录", Ui.Find<Label>(pager, "notify_page_count").Text);
                    // Page 2 holds the remaining two messages, counted by their title labels,
                    // since this list is a panel of controls rather than a grid.
                    Ui.Call(main, "notify_page_Click", Ui.Find<Button>(pager, "notify_page_btn2"), EventArgs.Empty);
                    Assert.Equal(2, list.Controls.Cast<Control>().Count(c => c.Name.StartsWith("dgv_notify_list_title")));

                    // Opening message 212 by its title shows it in the browser and marks only it
                    // read: the last digit, the highest id, turns to 1.
                    Ui.Call(main, "dgv_notify_list_title_Click", Ui.Find<Label>(list, "dgv_notify_list_title212"), EventArgs.Empty);
                    Assert.True(Visible(Ui.Get<WebBrowser>(main, "webB_notify")) && !Visible(list));
                    Assert.Equal("000000000001", ReadMarks("message_notify", company));

                    // After marking all read, every digit is 1 and message 211, read only through
                    // this, is now blue.
                    Ui.Click(main, "pic_read_notify_Click");
                    Assert.Equal("111111111111", ReadMarks("message_notify", company));
                    Assert.Equal(Color.Blue, Ui.Find<Label>(list, "dgv_notify_list_title211").ForeColor);
                    Assert.Equal(new[] { "MessageBoxForm:已全部阅读完成！" }, dialogs.Shown);
                }
            });
        }

        [Fact]
        public void ProductCentreShowsTheProductsAndOpensOne()
        {
            Ui.Run(() =>
            {
                using (Main main = Open("", ""))
                using (new Dialogs(main))
                {
                    Ui.Click(main, "btn_product_Click");
                    Panel tiles = Ui.Get<Panel>(main, "panel_product_center");
                    // Tiles are counted by the product_centerid name prefix so other controls in
                    // the panel don't count; the same five after Revisit shows that re-entering
                    // the tab adds no second set.
                    Assert.Equal(5, tiles.Controls.Cast<Control>().Count(c => c.Name.StartsWith("product_centerid")));
                    Revisit(main, "products");
                    Assert.Equal(5, tiles.Controls.Cast<Control>().Count(c => c.Name.StartsWith("product_centerid")));
                    // The first product's picture switches to the services_detail tab with that
                    // product's breadcrumb in label60.
                    Ui.Call(main, "product_center_PictureBox_Click", Ui.Find<PictureBox>(tiles, "product_center1"), EventArgs.Empty);
                    Assert.Equal("services_detail", Ui.Tab(main));
                    Assert.Equal("当前位置：首页》产品中心》税务UKey", Ui.Get<Label>(main, "label60").Text);
                }
            });
        }

        [Fact]
        public void TaxServicesListCategoryPagesAndApplyForATrial()
        {
            Ui.Run(() =>
            {
                using (Main main = Open("成都新办餐饮有限公司", "915101006543210003"))
                using (Dialogs dialogs = new Dialogs(main))
                {
                    // Selecting the tab directly raises SelectedIndexChanged, which Open made
                    // possible by creating the tab strip's window.
                    Ui.Get<TabControl>(main, "MainTabControl").SelectedTab = Ui.Get<TabPage>(main, "service");
                    Panel categories = Ui.Get<Panel>(main, "panel_servicecentre");
                    Assert.Equal("税务咨询", Ui.Find<Label>(categories, "servicecentre_category_title0").Text);
                    // The panel's control count before Revisit must equal the count after, so the
                    // category tiles are not added twice.
                    int shown = categories.Controls.Count;
                    Revisit(main, "service");
                    Assert.Equal(shown, categories.Controls.Count);
                    Ui.Call(main, "servicecentre_category_PictureBox_Click", Ui.Find<PictureBox>(categories, "servicecentre_category0"), EventArgs.Empty);
                    Assert.Equal("当前位置：首页》财税服务》税务咨询", Ui.Get<Label>(main, "label38").Text);
                    Panel list = Ui.Get<Panel>(main, "panel_enterprise");
                    // The first category's list holds five controls; the last-page button then
                    // brings article 306 into it.
                    Assert.Equal(5, list.Controls.Count);
                    Ui.Call(main, "page_enterprise_lastBtn_Click", Ui.Find<PictureBox>(Ui.Get<Panel>(main, "panel_enterprise_page"), "enterprise_lastBtn"), EventArgs.Empty);
                    Assert.Equal("社保个税代报", Ui.Find<Label>(list, "enterprise_aritlce_title306").Text);
                    // Back to the list, and back to the categories, twice each: the rows are shown once.
                    int rows = list.Controls.Count, tiles = categories.Controls.Count;
                    Ui.Click(main, "pic_enterprise_back_Click");
                    Ui.Click(main, "pic_enterprise_back_Click");
                    Assert.Equal(rows, list.Controls.Count);
                    Ui.Click(main, "pictureBox6_Click");
                    Ui.Click(main, "pictureBox6_Click");
                    Assert.Equal(tiles, categories.Controls.Count);

                    // The trial form is filled in and sent; the stand-in records it under the company, and a second click is told so;
                    // another company's device plugged in applies for itself.
                    dialogs.Answer = f =>
                    {
                        // Only the trial form is filled in; every other dialog, such as the
                        // messages that follow a submit, is answered OK at once.
                        if (!(f is apply_trial)) return DialogResult.OK;
                        Ui.Get<TextBox>(f, "txt_Name").Text = "李娜";
                        Ui.Get<TextBox>(f, "txt_mobile").Text = "13800000003";
                        // BeginInvoke queues the submit on the form's message loop, so it runs
                        // after this function has returned and the form is up, not before.
                        f.BeginInvoke((Action)(() => Ui.Click(f, "btn_submit_Click")));
                        return DialogResult.None;
                    };
                    PictureBox apply = Ui.Find<PictureBox>(list, "enterprise_aritlce306");
                    // The first apply by this company goes through the form and succeeds, and the
                    // portal then reports an application for article 306 under its name.
                    Ui.Call(main, "servicecentre_apply_PictureBox_Click", apply, EventArgs.Empty);
                    Assert.True(WebService.GetWebService.is_apply_trial(306, 12, "成都新办餐饮有限公司"));
                    // A second apply by the same company gets the already-applied message instead
                    // of the form.
                    Ui.Call(main, "servicecentre_apply_PictureBox_Click", apply, EventArgs.Empty);
                    // Changing only the user's name makes the next apply count for the other
                    // company, which gets the form and the success message again.
                    Ui.Get<User>(main, "userInfo").Nsrmc = "成都测试商贸有限公司";
                    Ui.Call(main, "servicecentre_apply_PictureBox_Click", apply, EventArgs.Empty);
                    Assert.True(WebService.GetWebService.is_apply_trial(306, 12, "成都测试商贸有限公司"));
                    // The five dialogs in order: form and success, the already-applied message,
                    // then form and success for the second company.
                    Assert.Equal(new[] { "apply_trial:申请试用", "MsgBox:申请成功，我们的工作人员会尽快与您联系！", "MessageBoxForm:已申请试用！", "apply_trial:申请试用", "MsgBox:申请成功，我们的工作人员会尽快与您联系！" }, dialogs.Shown);
                }
            });
        }

        [Fact]
        public void PartnerMerchantsShowTheMerchantsAndOpenOne()
        {
            Ui.Run(() =>
            {
                using (Main main = Open("", ""))
                using (new Dialogs(main))
                {
                    // The qiyejinrong tab holds the partner merchants: four tiles by name prefix,
                    // both before and after Revisit.
                    Ui.Get<TabControl>(main, "MainTabControl").SelectedTab = Ui.Get<TabPage>(main, "qiyejinrong");
                    Panel tiles = Ui.Get<Panel>(main, "panel_enterprise_finance");
                    Assert.Equal(4, tiles.Controls.Cast<Control>().Count(c => c.Name.StartsWith("enterprise_financeid")));
                    Revisit(main, "qiyejinrong");
                    Assert.Equal(4, tiles.Controls.Cast<Control>().Count(c => c.Name.StartsWith("enterprise_financeid")));
                    // The second merchant's picture opens its detail, shown by the breadcrumb in
                    // label60.
                    Ui.Call(main, "enterprise_finance_PictureBox_Click", Ui.Find<PictureBox>(tiles, "enterprise_finance2"), EventArgs.Empty);
                    Assert.Equal("当前位置：首页》合作商户》企业商旅服务", Ui.Get<Label>(main, "label60").Text);
                }
            });
        }

        [Fact]
        public void ArticleDetailShowsTitleConsultingAndAShareQrCode()
        {
            Ui.Run(() =>
            {
                using (Main main = Open("", ""))
                using (new Dialogs(main))
                {
                    // Opens article 403 of channel 13 directly, with no list click; the breadcrumb
                    // puts the article's title after the channel name given here.
                    main.gotoContentDetails("product_center", "13", "产品中心", 403, "");
                    Assert.Equal("当前位置：首页》产品中心》电子发票平台", Ui.Get<Label>(main, "label60").Text);
                    // Tag must hold the string "10000"; an int 10000 would not be equal.
                    Assert.Equal("10000", Ui.Get<PictureBox>(main, "btn_qq").Tag);
                    PictureBox share = Ui.Get<PictureBox>(main, "btn_fenxiang"), code = Ui.Get<PictureBox>(main, "img_erweima");
                    // Hovering btn_weixin points the code picture at the blank image by URL.
                    Ui.Call(main, "btn_weixin_MouseHover", Ui.Get<PictureBox>(main, "btn_weixin"), EventArgs.Empty);
                    Assert.Equal("http://www.portal.example/upload/blank.png", code.ImageLocation);

                    // Hovering the share button draws a code into Image instead; the expected one
                    // is encoded at scale 4 from the content URL built from channel 13 and article
                    // 403, the ids passed to gotoContentDetails.
                    Ui.Call(main, "btn_fenxiang_MouseHover", share, EventArgs.Empty);
                    Assert.Equal("扫一扫立即分享", Ui.Get<Label>(main, "lbl_ZiXun_TiShi").Text);
                    Bitmap expected = (Bitmap)new QRCodeEncoder { QRCodeScale = 4 }.Encode("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=13&article_id=403");
                    Bitmap shown = (Bitmap)code.Image;
                    Assert.Equal(expected.Size, shown.Size);
                    // With QRCodeScale 4 every module is a 4×4 block, so one pixel every 4 on both
                    // axes checks each block once, 1/16 of the pixels, after the sizes were found
                    // equal.
                    for (int x = 0; x < shown.Width; x += 4)
                        for (int y = 0; y < shown.Height; y += 4)
                            Assert.Equal(expected.GetPixel(x, y), shown.GetPixel(x, y));
                }
            });
        }
    }
}
