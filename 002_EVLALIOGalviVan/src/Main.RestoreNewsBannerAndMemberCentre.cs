/*
 * Builds and drives several tabs of the main window: the news list and article viewer, the
 * service-centre categories and articles, the backup restore list, the rotating banner, and the
 * member centre with its contract list and SMS code button. Most handlers follow one pattern:
 * switch `MainTabControl` to a page, ask `myWebService` for a `DataTable`, then either bind it to
 * a grid or create one control per row. Each created control carries its row's id in its `Name`,
 * and click handlers later strip the prefix off to recover it. Paging state lives in shared fields
 * (`news_pageindex`, `reduction_pageindex` and the like), which are reset before each first query
 * and then passed to the pager-drawing methods. The banner keeps `dt_banner`, `imageList`,
 * `banner_index` and the radio buttons aligned by row index.
 */
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Net;
using Newtonsoft.Json.Linq;
using EVLALIO.GalviVan.FunctionDll;
using static EVLALIO.GalviVan.FunctionDll.WebService;
using EVLALIO.GalviVan.Model;
using EVLALIO.Common;
using EVLALIO.GalviVan.Properties;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        /// <summary>
        /// Opens the news list as a bound grid instead of the browser view, always from page one.
        /// `news_totalcount` is zeroed first and then filled through the out parameter, so
        /// `pageinfo` sees the count from this query. With `AutoGenerateColumns` off, only the
        /// columns defined on the grid show.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            dgvnewlist.Visible = true;
            webBrowsernews.Visible = false;

            dgvnewlist.AutoGenerateColumns = false;
            dgvnewlist.RowHeadersVisible = false;
            news_totalcount = 0;
            news_pageindex = 1;

            pic_go_newlist.Visible = false;
            pic_new_goback_home.Visible = false;
            // The sort string puts lower `sort_id` first and, within equal `sort_id`, the newest
            // `add_time` first.
            dgvnewlist.DataSource = myWebService.get_article_list("News", 0, news_pagesize, news_pageindex, "", "sort_id asc,add_time desc", out news_totalcount);
            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }

        /// <summary>
        /// Returns to the home tab without touching the news list state, so the list's page index
        /// survives the trip.
        /// </summary>
        private void pic_new_goback_home_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = home;
        }

        /// <summary>
        /// Same action as the back button above: it only selects the home tab.
        /// </summary>
        private void pictureBox18_Click_1(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = home;
        }

        #region 备份管理模块

        /// <summary>
        /// 还原操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dvg_Backup_list_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // `RowIndex` is -1 for the header row, so header clicks are ignored. Only the sixth
            // column (index 5) starts a restore; clicks on other cells do nothing.
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                // Cells 0, 1 and 2 are read by position, so the grid's column order must stay id,
                // company name, tax number for the restore form to get the right values.
                DataGridViewTextBoxCell cell_id = (DataGridViewTextBoxCell)Dvg_Backup_list.Rows[e.RowIndex].Cells[0];
                DataGridViewTextBoxCell cell_companyname = (DataGridViewTextBoxCell)Dvg_Backup_list.Rows[e.RowIndex].Cells[1];
                DataGridViewTextBoxCell cell_companytax = (DataGridViewTextBoxCell)Dvg_Backup_list.Rows[e.RowIndex].Cells[2];
                DialogResult result = MessageBox.Show("确认进行一键还原?", "确认", buttons);
                if (result == DialogResult.OK)
                {
                    // The restore form is shown modeless with `Show`, so this handler returns at
                    // once and the grid stays usable while it is open.
                    datareduction dr = new datareduction();
                    dr.id = cell_id.Value.ToString();
                    dr.CompanyTax = cell_companytax.Value.ToString();
                    dr.companyname = cell_companyname.Value.ToString();
                    dr.Show();
                }
            }
        }

        #endregion

        private void pic_enterprise_back_Click(object sender, EventArgs e)
        {
            // Goes back to the service-centre article list and rebuilds it from the current
            // category and page fields rather than from cached controls.
            MainTabControl.SelectedTab = newpage;
            for (int i = panel_enterprise.Controls.Count - 1; i >= 0; i--)
                if (panel_enterprise.Controls[i] != label37) panel_enterprise.Controls[i].Dispose(); // the rows shown before
            int totalcount = 0;
            DataTable dt = myWebService.get_article_list("servicecentre", servicecentre_category, servicecentre_pagesize, servicecentre_pageindex, "", "sort_id asc,add_time desc", out totalcount);

            // Starting at -80 makes the first row land at y = 0 after the first +80 step, so rows
            // sit at 0, 80, 160 and so on, each 80 px tall.
            int top = -80;
            foreach (DataRow dr in dt.Rows)
            {
                top = top + 80;

                Panel panel = new Panel();
                panel.Location = new Point(0, top);
                panel.Size = new Size(1160, 80);
                panel.BackgroundImage = Resources.sigleline1;

                PictureBox pic = new PictureBox();
                // The row's id is appended to each control name so the shared click handlers can
                // tell which article was clicked. For id 42, this name ends in 42.
                pic.Name = "enterprise_aritlce_show" + dr["id"].ToString();
                // `img_url` is a path on the portal host and is appended to the fixed host prefix,
                // so it is expected to start with a slash.
                pic.ImageLocation = "http://www.portal.example" + dr["img_url"].ToString();
                pic.Location = new Point(30, 7);
                pic.Size = new Size(65, 65);
                pic.BackColor = Color.Transparent;
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Click += new EventHandler(this.servicecentre_show_PictureBox_Click);
                panel.Controls.Add(pic);

                Label lbl_title = new Label();
                lbl_title.Text = dr["title"].ToString();
                lbl_title.Name = "enterprise_aritlce_title" + dr["id"].ToString();
                lbl_title.Location = new Point(104, 19);
                lbl_title.Size = new System.Drawing.Size(400, 16);
                lbl_title.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
                panel.Controls.Add(lbl_title);

                // The summary label starts at x = 343, which is inside the 400 px width of the
                // title label at x = 104, so a long title and the summary overlap on screen.
                Label lbl_zhaiyao = new Label();
                lbl_zhaiyao.Text = dr["zhaiyao"].ToString();
                lbl_zhaiyao.Location = new Point(343, 14);
                lbl_zhaiyao.Font = new System.Drawing.Font("宋体", 12F);
                lbl_zhaiyao.Size = new System.Drawing.Size(800, 14);
                panel.Controls.Add(lbl_zhaiyao);

                PictureBox pic2 = new PictureBox();
                pic2.Name = "enterprise_aritlce" + dr["id"].ToString();
                pic2.BackgroundImage = Resources.apply;
                pic2.Location = new Point(1019, 29);
                pic2.Size = new Size(102, 31);
                pic2.BackColor = Color.Transparent;
                pic2.SizeMode = PictureBoxSizeMode.StretchImage;
                pic2.Click += new EventHandler(this.servicecentre_apply_PictureBox_Click);
                panel.Controls.Add(pic2);

                // The hidden label keeps the plain id inside the row panel for code that looks
                // controls up by this name.
                Label lbl_id = new Label();
                lbl_id.Name = "enterprise_aritlce_id" + dr["id"].ToString();
                lbl_id.Text = dr["id"].ToString();
                lbl_id.Visible = false;
                panel.Controls.Add(lbl_id);

                panel_enterprise.Controls.Add(panel);//添加panel控件
            }
        }

        private void pic_apply_trial_Click(object sender, EventArgs e)
        {
            // `servicecentre_article_id` must have been set by an earlier article view; zero or
            // negative means no article is selected, and the user only gets a generic error.
            if (servicecentre_article_id <= 0)
            {
                MessageBox.Show("系统异常，请稍后再试！");
                return;
            }

            // Stops a second application for the same article and company name; the service
            // answers whether one already exists.
            if (myWebService.is_apply_trial(servicecentre_article_id, 12, userInfo.Nsrmc))
            {
                MessageBox.Show("已申请试用！");
                return;
            }

            // The trial form gets the channel name, the article id and both company identifiers.
            // `ShowDialog` blocks until it closes, and `CenterParent` places it over this window.
            apply_trial apply = new apply_trial("servicecentre", servicecentre_article_id, userInfo.Nsrmc, userInfo.Nsrsbh,"", "");
            apply.StartPosition = FormStartPosition.CenterParent;
            apply.ShowDialog();
        }

        /// <summary>
        /// Shows the service-centre tab and lays out its categories in a grid of four per row.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = service;
            // The prefix also matches the hidden `servicecentre_category_id` and
            // `servicecentre_category_title` labels, so all three kinds of control from an earlier
            // call are removed together.
            for (int i = panel_servicecentre.Controls.Count - 1; i >= 0; i--)
                if (panel_servicecentre.Controls[i].Name.StartsWith("servicecentre_category")) panel_servicecentre.Controls[i].Dispose(); // the categories shown before, as the tab's own load drops them
            DataTable dt = myWebService.get_category_list("servicecentre", 0);


            int count = 0;
            int left = 0;
            int top = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // `count` is read before it is incremented, so `count % 4` is the column. Column 0
                // resets `left` and, except for the very first item, moves `top` down 150 px.
                // Columns 1 to 3 each add 287 px. With six categories, the boxes land at (20,55),
                // (307,55), (594,55), (881,55), (20,205) and (307,205).
                if (count % 4 == 0)
                {
                    left = 0;
                    if (count > 0)
                    {
                        top = top + 150;
                    }
                }
                else if (count % 4 == 1)
                {
                    left = left + 257+30;
                }
                else if (count % 4 == 2)
                {
                    left = left + 257 + 30;
                }
                else if (count % 4 == 3)
                {
                    left = left + 257+ 30;
                }
                // `count` is incremented before the names are built, so the first category's
                // controls end in 1, not 0.
                count++;

                PictureBox picbox = new PictureBox();
                // The suffix is the item's position, not its database id. The click handler has to
                // pair it with the `servicecentre_category_id` label of the same suffix to find
                // the id.
                picbox.Name = "servicecentre_category" + count.ToString();
                picbox.ImageLocation = "http://www.portal.example" + dr["img_url"].ToString();
                picbox.Location = new Point(left + 20, top + 55);
                picbox.MinimumSize = new Size(260, 135);
                picbox.MaximumSize = new Size(260, 135);
                picbox.BackColor = Color.Transparent;
                picbox.SizeMode = PictureBoxSizeMode.StretchImage;
                picbox.Click += new EventHandler(servicecentre_category_PictureBox_Click);
                panel_servicecentre.Controls.Add(picbox);

                // The hidden id and title labels share the picture's numeric suffix, which is how
                // a click on the picture finds them.
                Label lbl_id = new Label();
                lbl_id.Name = "servicecentre_category_id" + count.ToString();
                lbl_id.Text = dr["id"].ToString();
                lbl_id.Location = new Point(left + 50, top + 30);
                lbl_id.Visible = false;
                panel_servicecentre.Controls.Add(lbl_id);

                Label label = new Label();
                label.Name = "servicecentre_category_title" + count.ToString();
                label.Text = dr["title"].ToString();
                label.Location = new Point(left + 50, top + 30);
                label.Visible = false;
                panel_servicecentre.Controls.Add(label);
            }
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside single quotes in the filter text
        /// sent to `get_Backups_list`. For example, `O'Neil` becomes `O''Neil`, and null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Marks the local backups button as selected (blue), the cloud one white, and sets
        /// `reduction_type` to 1 before querying.
        /// </summary>
        private void btn_LocalRestore_Click(object sender, EventArgs e)
        {
            btn_LocalRestore.BackColor = System.Drawing.Color.FromArgb(2, 171, 255);
            btn_CloudRestore.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

            reduction_type = 1;
            // The label is cleared so nothing left from an earlier selection stays on screen.
            lbl_pply_enterprise_finance_id.Text = "";

            Dvg_Backup_list.AutoGenerateColumns = false;
            Dvg_Backup_list.RowHeadersVisible = false;
            // The page is reset to 1 so switching backup type always starts at the first page.
            // `reduction_totalcount` is then filled through the out parameter and handed to the
            // pager.
            reduction_totalcount = 0;
            reduction_pageindex = 1;
            // The filter is a text condition. With type 1 it reads ` backuptype=1 and
            // companytax='<tax no>' and companyname='<name>'`, and both user values pass through
            // `EscapeSqlValue` first. Rows are ordered by descending id, newest first.
            Dvg_Backup_list.DataSource = myWebService.get_Backups_list(reduction_pagesize, reduction_pageindex, " backuptype=" + reduction_type.ToString() + " and  companytax='" + EscapeSqlValue(userInfo.Nsrsbh) + "' and companyname='" + EscapeSqlValue(userInfo.Nsrmc) + "'", "id desc", out reduction_totalcount);
            reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);
        }

        /// <summary>
        /// Same query as the local button, but with `reduction_type` 2 and the highlight colours
        /// swapped, so the grid lists the other backup type.
        /// </summary>
        private void btn_CloudRestore_Click(object sender, EventArgs e)
        {
            btn_LocalRestore.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btn_CloudRestore.BackColor = System.Drawing.Color.FromArgb(2, 171, 255);

            reduction_type = 2;
            lbl_pply_enterprise_finance_id.Text = "";

            Dvg_Backup_list.AutoGenerateColumns = false;
            Dvg_Backup_list.RowHeadersVisible = false;
            reduction_totalcount = 0;
            reduction_pageindex = 1;
            Dvg_Backup_list.DataSource = myWebService.get_Backups_list(reduction_pagesize, reduction_pageindex, " backuptype=" + reduction_type.ToString() + " and  companytax='" + EscapeSqlValue(userInfo.Nsrsbh) + "' and companyname='" + EscapeSqlValue(userInfo.Nsrmc) + "'", "id desc", out reduction_totalcount);
            reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);
        }

        /// <summary>
        /// Only hides this back button; it changes no tab or data.
        /// </summary>
        private void pic_enterprise_finance_back_Click(object sender, EventArgs e)
        {
            pic_enterprise_finance_back.Visible = false;
        }

        /// <summary>
        /// Shows one article in the embedded browser, reached from outside the list. Because of
        /// that, the home back button is shown and the back-to-list button is hidden, the reverse
        /// of the list click handlers below.
        /// </summary>
        public void news_show(int channel_id, int article_id)
        {
            MainTabControl.SelectedTab = notice_list;
            // Moves focus onto a label on the target page, away from whatever control had it
            // before the tab switch.
            this.label36.Focus();

            dgvnewlist.Visible = false;
            pic_read_news.Visible = false;
            panel_new_page.Visible = false;

            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = false;
            pic_new_goback_home.Visible = true;
            // An article is marked read only when a user is loaded and the company name is not
            // empty. Otherwise it is still displayed, just not recorded.
            if (userInfo != null)
            {
                if (userInfo.Nsrmc != "")
                {
                    myWebService.add_read_article(article_id, channel_id, userInfo.Nsrmc);
                }
            }
            // The channel and article ids are put into the query string as plain integers; both
            // come from the caller.
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=" + channel_id + "&article_id=" + article_id);
        }

        /// <summary>
        /// Switches to the notification tab and moves focus onto a label there.
        /// </summary>
        private void label41_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = notify;
            this.label37.Focus();
        }

        /// <summary>
        /// Marks every article of the notification channel as read for this company, then reloads
        /// the notification list so the unread markers go away.
        /// </summary>
        private void pic_read_notify_Click(object sender, EventArgs e)
        {
            // The guard checks the tax number, but the call passes the company name. The
            // confirmation message is shown even when the guard skips the call.
            if (userInfo != null)
            {
                if (userInfo.Nsrsbh != "")
                {
                    myWebService.add_read_all_article("message_notify", 14, userInfo.Nsrmc);
                }
            }
            MessageBox.Show("已全部阅读完成！");
            laoding_notify_list();
        }

        /// <summary>
        /// Same as the notification version but for the News channel, then `laoding_new_list`
        /// redraws the rows without the red unread styling.
        /// </summary>
        private void pic_read_news_Click(object sender, EventArgs e)
        {
            if (userInfo != null)
            {
                if (userInfo.Nsrsbh != "")
                {
                    myWebService.add_read_all_article("News", (int)E_CHANNEL_NAME.News, userInfo.Nsrmc);
                }
            }
            MessageBox.Show("已全部阅读完成！");
            laoding_new_list();
        }

        /// <summary>
        /// Draws the news list as labels and pictures laid over the grid control, instead of
        /// through data binding, and then refreshes the pager.
        /// </summary>
        private void laoding_new_list()
        {
            dgvnewlist.Visible = true;
            pic_read_news.Visible = true;

            // The child controls are copied to an array first, because disposing them while
            // walking the live collection would change it mid-loop.
            Control[] oldRows = new Control[dgvnewlist.Controls.Count];
            dgvnewlist.Controls.CopyTo(oldRows, 0);
            dgvnewlist.Controls.Clear();
            foreach (Control row in oldRows)
                if (row.Parent == null) row.Dispose(); // the rows that Clear took out; the grid keeps its own parts

            // The service returns each row with an `isread` flag for this company. Sorting by
            // `isread asc` puts unread articles first, then by `sort_id`, then newest first.
            DataTable dt = myWebService.ReadArticleList("News", 0, news_pagesize, news_pageindex, "", userInfo.Nsrmc, "isread asc,sort_id asc,add_time desc", out news_totalcount);

            // Starting at -23 and adding 25 per row places the first row at top = 2, with its text
            // at y = 12. Each later row is 25 px lower: 27, 52, and so on.
            int top = -23;
            foreach (DataRow dr in dt.Rows)
            {
                top = top + 25;

                Label label = new Label();

                // A missing or non-numeric `isread` parses to 0, so the row is drawn as unread.
                if (Utils.StrToInt(dr["isread"].ToString(), 0) == 0)
                {
                    // Unread rows are red and start at x = 28, which leaves room for the 28 px
                    // "new" icon at x = 1. Read rows are blue and start at x = 0 with a slightly
                    // wider title.
                    label.Name = "dgvnewlist_title" + dr["id"].ToString();
                    label.Text = dr["title"].ToString();
                    label.Location = new Point(28, top + 10);
                    label.Size = new Size(942, 15);
                    label.ForeColor = Color.Red;
                    // The title, icon and date all open the same article; each handler recovers
                    // the id from its own name prefix.
                    label.Click += new EventHandler(this.dgvnewlist_title_Click);
                    dgvnewlist.Controls.Add(label);//添加label控件

                    PictureBox pic1 = new PictureBox();
                    pic1.Name = "dgvnewlist_red" + dr["id"].ToString();
                    pic1.Image = Resources._new;
                    pic1.Location = new Point(1, top+10);
                    pic1.Size = new Size(28, 12);
                    pic1.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic1.Click += new EventHandler(this.dgvnewlist_red_Click);
                    dgvnewlist.Controls.Add(pic1);

                    Label lbl = new Label();
                    lbl.Name = "dgvnewlist_add_time" + dr["id"].ToString();
                    lbl.Text = dr["add_time"].ToString();
                    lbl.Location = new Point(972, top+10);
                    lbl.Size = new Size(147, 15);
                    lbl.ForeColor = Color.Red;
                    lbl.Click += new EventHandler(this.dgvnewlist_add_time_Click);
                    dgvnewlist.Controls.Add(lbl);
                }
                else
                {
                    label.Name = "dgvnewlist_title" + dr["id"].ToString();
                    label.Text = dr["title"].ToString();
                    label.Location = new Point(0, top + 10);
                    label.Size = new Size(971, 15);
                    label.ForeColor = Color.Blue;
                    label.Click += new EventHandler(this.dgvnewlist_title_Click);
                    dgvnewlist.Controls.Add(label);//添加label控件

                    Label lbl = new Label();
                    lbl.Name = "dgvnewlist_add_time" + dr["id"].ToString();
                    lbl.Text = dr["add_time"].ToString();
                    lbl.Location = new Point(972, top + 10);
                    lbl.Size = new Size(147, 15);
                    lbl.ForeColor = Color.Blue;
                    lbl.Click += new EventHandler(this.dgvnewlist_add_time_Click);
                    dgvnewlist.Controls.Add(lbl);
                }

                // A 1 px vertical divider at x = 971 separates the title column from the date
                // column that starts at x = 972.
                PictureBox pic2 = new PictureBox();
                pic2.Image = Resources.list_Vertical_line;
                pic2.Location = new Point(971, top);
                pic2.Size = new Size(1, 25);
                pic2.SizeMode = PictureBoxSizeMode.StretchImage;
                dgvnewlist.Controls.Add(pic2);

                // A 1 px rule is drawn under each row at top + 25, which is exactly where the next
                // row begins.
                PictureBox pic3 = new PictureBox();
                pic3.Image = Resources.list_bottom_line;
                pic3.Location = new Point(0, top + 25);
                pic3.Size = new Size(1500, 1);
                pic3.SizeMode = PictureBoxSizeMode.StretchImage;
                dgvnewlist.Controls.Add(pic3);
            }

            // Uses the `news_totalcount` filled by the query above, so the pager matches this page
            // of data.
            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }

        /// <summary>
        /// Recovers the article id by removing the name prefix set in `laoding_new_list`, marks it
        /// read and opens it in the browser. The back-to-list button is shown, because the user
        /// came from the list.
        /// </summary>
        private void dgvnewlist_title_Click(object sender, EventArgs e)
        {
            string article_id = ((Label)sender).Name.Replace("dgvnewlist_title", "");

            MainTabControl.SelectedTab = notice_list;
            this.label36.Focus();

            dgvnewlist.Visible = false;
            pic_read_news.Visible = false;
            panel_new_page.Visible = false;

            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = true;
            pic_new_goback_home.Visible = false;
            if (userInfo != null)
            {
                if (userInfo.Nsrmc != "")
                {
                    // If the id text is not a number it becomes 0, and 0 is still sent as the
                    // article id.
                    myWebService.add_read_article(Utils.StrToInt(article_id, 0), (int)E_CHANNEL_NAME.News, userInfo.Nsrmc);
                }
            }
            // The channel in the URL is fixed to 9 here, while the read record uses the News enum
            // value.
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + article_id);
        }

        /// <summary>
        /// Same flow as the title click, reached from the red "new" icon; only the name prefix that
        /// is stripped differs.
        /// </summary>
        private void dgvnewlist_red_Click(object sender, EventArgs e)
        {
            string article_id = ((PictureBox)sender).Name.Replace("dgvnewlist_red", "");

            MainTabControl.SelectedTab = notice_list;
            this.label36.Focus();

            dgvnewlist.Visible = false;
            pic_read_news.Visible = false;
            panel_new_page.Visible = false;

            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = true;
            pic_new_goback_home.Visible = false;
            if (userInfo != null)
            {
                if (userInfo.Nsrmc != "")
                {
                    myWebService.add_read_article(Utils.StrToInt(article_id, 0), (int)E_CHANNEL_NAME.News, userInfo.Nsrmc);
                }
            }
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + article_id);
        }

        /// <summary>
        /// Same flow again, reached from the date label of a row.
        /// </summary>
        private void dgvnewlist_add_time_Click(object sender, EventArgs e)
        {
            string article_id = ((Label)sender).Name.Replace("dgvnewlist_add_time", "");

            MainTabControl.SelectedTab = notice_list;
            this.label36.Focus();

            dgvnewlist.Visible = false;
            pic_read_news.Visible = false;
            panel_new_page.Visible = false;

            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = true;
            pic_new_goback_home.Visible = false;
            if (userInfo != null)
            {
                if (userInfo.Nsrmc != "")
                {
                    myWebService.add_read_article(Utils.StrToInt(article_id, 0), (int)E_CHANNEL_NAME.News, userInfo.Nsrmc);
                }
            }
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + article_id);
        }

        /// <summary>
        /// 渲染pnl_Notice蓝色边框线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_Notice_Paint(object sender, PaintEventArgs e)
        {
            // The border rectangle is fixed at 330 x 255 and does not follow the panel's actual
            // size, so resizing the panel leaves the border where it was.
            Color co = Color.FromArgb(170, 202, 240);
            Rectangle rect = new Rectangle(0, 0, 330, 255);
            ControlPaint.DrawBorder(e.Graphics, rect, co, 1, ButtonBorderStyle.Solid, co, 1, ButtonBorderStyle.Solid, co, 1, ButtonBorderStyle.Solid, co, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 用户申请开通会员
        /// </summary>
        private void goApplyMemberPage()
        {
            // Always opens the application at its first step tab and fills it from the current
            // `userInfo`. `userInfo` must not be null here.
            MainTabControl.SelectedTab = Apply_Member;
            tbc_MemberApply.SelectedTab = apply_steup1;
            lbl_ApplyMember_CompayName.Text = userInfo.Nsrmc;
            lbl_ApplyMember_TaxNo.Text = userInfo.Nsrsbh;
            lbl_ApplyMember_Amount.Text = userInfo.MemberAmount.ToString();
            // `MemberImg` is a path appended to the portal host, like the other image URLs in this
            // class.
            img_ApplyMember.ImageLocation = "http://www.portal.example" + userInfo.MemberImg;
            // The end-date label is filled with the current local time, not with a value from
            // `userInfo`.
            lbl_ApplyMember_EndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Starts the external invoice helper only when `OpenSoftware` reports it is not already
        /// running; otherwise the click does nothing.
        /// </summary>
        private void btn_JiZhong_Skp_Click(object sender, EventArgs e)
        {
            OpenSoftware os = new OpenSoftware();
            if (os.RunningState)
            {
                return;
            }
            os.ReadYunPiaoZhuShou();
        }

        /// <summary>
        /// 加载广告位
        /// </summary>
        private void loadBanner()
        {
            // The table is kept in `dt_banner` because the click and timer handlers index into it
            // later by `banner_index`.
            dt_banner = myWebService.get_banner_list(5);
            if (dt_banner == null || dt_banner.Rows.Count == 0)
            {
                // With no banners the panel is emptied and the method returns before the timer is
                // set up, so no rotation starts.
                pnl_banner.Controls.Clear();
                return;
            }
            pnl_banner.Controls.Clear();
            PictureBox picture = new PictureBox();
            picture.Name = "banner_pic";
            picture.Location = new Point(0, 0);
            // The picture fills the panel. The radio buttons are added as children of this
            // picture, so they paint over the image.
            picture.Dock = DockStyle.Fill;
            picture.Cursor = Cursors.Hand;
            picture.BackColor = Color.Transparent;
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            // Hovering the picture pauses rotation and leaving resumes it, through the handlers in
            // the region below.
            picture.Click += Picbok_banner_Click;
            //自定义一个picture事件
            picture.MouseHover += new EventHandler(Picbok_banner_MouseHover);
            picture.MouseLeave += new EventHandler(Picbok_banner_MouseLeave);
            pnl_banner.Controls.Add(picture);//添加到控件中
            // Centres the row of dots in a 960 px width, with one dot every 17 px. For 5 banners,
            // (960 - 85) / 2 - 17 = 420 in integer division, and the loop adds 17 before each dot,
            // giving x = 437, 454, 471, 488 and 505.
            int left = (960 - 17 * dt_banner.Rows.Count) / 2 - 17;
            DataRowCollection rows = dt_banner.Rows;
            for (int i = 0; i < dt_banner.Rows.Count; i++)
            {
                left += 17;
                RadioButton rb = new RadioButton();
                // The dot's index is kept in its name so `Rbtn_Click` and the timer can map it
                // back to the row and to `imageList`.
                rb.Name = "banner_id" + i.ToString();
                rb.Click += new EventHandler(Rbtn_Click);
                rb.MouseLeave += Rbtn_MouseLeave;
                rb.MouseHover += Rbtn_MouseHover;
                rb.Location = new Point(left, 70);
                rb.BackColor = Color.Transparent;
                rb.FlatStyle = FlatStyle.System;
                rb.Size = new Size(12, 12);

                WebRequest request = null;
                WebResponse response = null;
                // Each image is downloaded synchronously, one request per banner, so the window
                // waits for every download before this method finishes. A failed request throws
                // out of the loop.
                request = WebRequest.Create("http://www.portal.example" + rows[i]["file_path"].ToString());
                request.Method = "GET";
                using (response = request.GetResponse())
                using (Image image = Image.FromStream(response.GetResponseStream()))
                    imageList.Add(new Bitmap(image)); // a copy, so the response can be closed
                rb.BringToFront();
                // The first banner is checked and displayed at once, so something shows before the
                // first timer tick.
                if (i == 0)
                {
                    rb.Checked = true;
                    picture.Image = imageList[0];
                }
                picture.Controls.Add(rb);
            }
            // Rotation happens every 3000 ms. Hovering the picture or a dot disables the timer;
            // leaving enables it again.
            timer_banner.Interval = 3000;
            timer_banner.Enabled = true;
            timer_banner.Tick += new EventHandler(timer_banner_Tick);
            timer_banner.Start();
        }

        #region 广告栏事件


        /// <summary>  
        /// banner按钮事件
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void Rbtn_MouseLeave(object sender, EventArgs e)
        {
            // Resumes rotation when the pointer leaves a dot.
            timer_banner.Enabled = true;
        }
        /// <summary>
        /// Pauses rotation while the pointer rests on a dot, so the shown banner does not change
        /// under the user.
        /// </summary>
        private void Rbtn_MouseHover(object sender, EventArgs e)
        {
            timer_banner.Enabled = false;
        }
        /// <summary>
        /// Resumes rotation when the pointer leaves the banner picture.
        /// </summary>
        private void Picbok_banner_MouseLeave(object sender, EventArgs e)
        {
            timer_banner.Enabled = true;
        }
        /// <summary>
        /// Pauses rotation while the pointer rests on the banner picture.
        /// </summary>
        private void Picbok_banner_MouseHover(object sender, EventArgs e)
        {
            timer_banner.Enabled = false;
        }
        /// <summary>
        /// Acts on the banner currently shown, which is `dt_banner.Rows[banner_index]`.
        /// `banner_index` is kept current by both the timer and the dot clicks.
        /// </summary>
        private void Picbok_banner_Click(object sender, EventArgs e)
        {

            int channel_id = Utils.StrToInt(dt_banner.Rows[banner_index]["channel_id"].ToString(), 0);
            int article_id = Utils.StrToInt(dt_banner.Rows[banner_index]["article_id"].ToString(), 0);
            int link_type = Utils.StrToInt(dt_banner.Rows[banner_index]["link_url"].ToString(), 0);
            // An article id of 0 means the banner is a plain link. It is opened through the shell
            // only when it parses as an absolute http or https URI; anything else is ignored.
            if (article_id == 0)
            {
                //url链接
                string link_url = dt_banner.Rows[banner_index]["link_url"].ToString();
                Uri link_uri;
                if (link_url != ""
                    && Uri.TryCreate(link_url, UriKind.Absolute, out link_uri)
                    && (link_uri.Scheme == Uri.UriSchemeHttp || link_uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(link_uri.AbsoluteUri);
                }
                return;
            }
            // Otherwise the channel decides which detail page opens. A channel matching none of
            // the three checks does nothing.
            if (channel_id == (int)E_CHANNEL_NAME.enterprise_finance)
            {
                GotoShangHuDetails(article_id);
                return;
            }
            if (channel_id == (int)E_CHANNEL_NAME.product_center)
            {
                GotoProductCenterDetails(article_id);
                return;
            }
            if (channel_id == (int)E_CHANNEL_NAME.News)
            {
                GotoNoticeDetails(article_id);
                return;
            }
        }

        /// <summary>
        /// Selects the merchant tab before loading the detail content into it.
        /// </summary>
        private void GotoShangHuDetails(int article_id)
        {
            MainTabControl.SelectedTab = qiyejinrong;
            gotoContentDetails("enterprise_finance", "15", "合作商户", article_id, "");
        }

        /// <summary>
        /// Loads the product detail through the shared content method without selecting a tab here.
        /// </summary>
        private void GotoProductCenterDetails(int article_id)
        {
            gotoContentDetails("product_center", "13", "产品中心", article_id, "");
        }
        /// <summary>
        /// Opens a News article in the browser exactly like a list click, including the read record
        /// and the back-to-list button.
        /// </summary>
        private void GotoNoticeDetails(int article_id)
        {
            MainTabControl.SelectedTab = notice_list;
            this.label36.Focus();
            dgvnewlist.Visible = false;
            pic_read_news.Visible = false;
            panel_new_page.Visible = false;

            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = true;
            pic_new_goback_home.Visible = false;
            if (userInfo != null)
            {
                if (userInfo.Nsrmc != "")
                {
                    myWebService.add_read_article(article_id, (int)E_CHANNEL_NAME.News, userInfo.Nsrmc);
                }
            }
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + article_id);
        }

        /// <summary>
        /// 图片跳转轮换控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rbtn_Click(object sender, EventArgs e)
        {
            
            // Ignores clicks when no banner data is loaded.
            if (dt_banner == null || dt_banner.Rows.Count == 0)
            {
                return;
            }
            RadioButton rbtn = (RadioButton)sender;
            // The dot's name suffix is its row index. For `banner_id2`, index 2 selects
            // `imageList[2]`, and setting `banner_index` makes a later picture click open that
            // same row.
            int index = Utils.StrToInt(rbtn.Name.Replace("banner_id", ""), 0);
            // The dot's parent is the banner picture, because `loadBanner` added every dot to the
            // picture's controls.
            PictureBox picture = (PictureBox)rbtn.Parent;
            banner_index = index;
            picture.Image = imageList[banner_index];
        }

        /// <summary>
        /// 自定义动态轮换方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_banner_Tick(object sender, EventArgs e)
        {
            // Stops the timer if the banner table has become empty, so later ticks do nothing.
            if (dt_banner.Rows.Count == 0)
            {
                timer_banner.Enabled = false;
                return;
            }
            int index = 0;
            // Finds the checked dot by name, unchecks it and remembers its index. If no dot is
            // checked, the index stays 0, so the next banner shown is the second one.
            for (int i = 0; i < dt_banner.Rows.Count; i++)
            {
                RadioButton rbtn = ((RadioButton)(this.Controls.Find("banner_id" + i.ToString(), true))[0]);
                if (rbtn.Checked == true)
                {
                    rbtn.Checked = false;
                    index = i;
                    break;
                }
            }
            // Advances with wrap-around. With 3 banners, 0 goes to 1, 1 to 2, and 2 back to 0.
            if (index == dt_banner.Rows.Count - 1)
            {
                index = 0;
            }
            else
            {
                index++;
            }
            // `banner_index` is updated so a click on the picture opens the banner now on screen.
            // The dot and the picture are then looked up again by name, searching child controls.
            banner_index = index;
            ((RadioButton)(this.Controls.Find("banner_id" + index.ToString(), true))[0]).Checked = true;
            ((PictureBox)(this.Controls.Find("banner_pic", true))[0]).Image = imageList[index];
        }
        #endregion

        /// <summary>
        /// 打开OFD软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ofd_Click(object sender, EventArgs e)
        {
            // Starts the OFD reader only when `OpenSoftware` says it is not already running.
            OpenSoftware os = new OpenSoftware();
            if (os.RunningState)
            {
                return;
            }
            os.ReadOfdPath();
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is cleared first so code that reads it can stop. `Abort` is wrapped because
            // it can throw, and any exception from it is swallowed so closing goes on.
            IsContainSKPRunning = false;
            try
            {
                readDiskThread.Abort();
            }
            catch (Exception) { }
            // Without a tax number no company is loaded, so the form closes without the backup
            // step.
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                return;
            }
            //做环境数据备份
            databack db = new databack();
            db.UserInfo = userInfo;
            db.ShowDialog(this);
            this.Hide();
        }

        /// <summary>
        /// Only switches to the merchant tab; its content is loaded elsewhere.
        /// </summary>
        private void btn_TuiJian_ShangHu_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = qiyejinrong;
        }

        /// <summary>
        /// 会员中心点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_memberCenter_Click(object sender, EventArgs e)
        {
            // The member centre needs a loaded company, so the click is ignored until `userInfo`
            // has a tax number.
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                return;
            }
            MainTabControl.SelectedTab = member_center;
            loadMemberCenterInfo();
        }

        /// <summary>
        /// 加载会员中心信息
        /// </summary>
        private void loadMemberCenterInfo()
        {
            // Fills the labels straight from `userInfo`. The level label only tells members apart
            // from ordinary users by `IsMember`.
            lbl_CompanyName.Text = userInfo.Nsrmc;
            lbl_CompanyTaxNo.Text = userInfo.Nsrsbh;
            lbl_Ph.Text = userInfo.Skpbh;
            lbl_Swjg.Text = userInfo.Swjgmc;
            if (userInfo.IsMember)
            {
                lbl_level.Text = "会员";
            }
            else
            {
                lbl_level.Text = "普通用户";
            }

            lbl_Amount.Text = userInfo.Amount.ToString();
            // The expiry date is shown to the second.
            lbl_ExpDate.Text = userInfo.ExpDate.ToString("yyyy-MM-dd HH:mm:ss");
            // The contract list and contact fields are refreshed every time the member centre
            // opens, after the basic labels.
            loadShuiKongWaiContract();
            loadContactsInfo();
        }

        /// <summary>
        /// Fills the contact fields from the first row of the company info table, or blanks all
        /// three when there is no table.
        /// </summary>
        private void loadContactsInfo()
        {
            if (userInfo.dtCompanyInfo == null)
            {
                txt_Name.Text = txt_mobile.Text = txt_qq.Text = "";
                return;
            }
            // Only row 0 is read, so a table that exists must have at least one row.
            txt_Name.Text = userInfo.dtCompanyInfo.Rows[0]["lxrName"].ToString();
            txt_mobile.Text = userInfo.dtCompanyInfo.Rows[0]["lxrMobile"].ToString();
            txt_qq.Text = userInfo.dtCompanyInfo.Rows[0]["txQQ975"].ToString();
        }

        /// <summary>
        /// 加载税控外服务合同信息
        /// </summary>
        private void loadShuiKongWaiContract()
        {
            // The panel is cleared before the checks, so an empty or missing contract table leaves
            // it empty instead of showing old entries.
            pnl_service_list.Controls.Clear();
            if (string.IsNullOrEmpty(userInfo.Nsrsbh) || userInfo.dtSkwContract == null || userInfo.dtSkwContract.Rows.Count == 0)
            {
                return;
            }
            DataRowCollection rows = userInfo.dtSkwContract.Rows;

            for (int i = 0; i < rows.Count; i++)
            {
                // At most seven contracts are listed, at indexes 0 to 6. Row i sits at y = 3 +
                // 25i, so the last one is at y = 153.
                if (i >= 7)
                {
                    return;
                }
                // Each contract gets a name label at x = 3 and a fee label at x = 170 on the same
                // line.
                Label lbl_Content = new Label();
                lbl_Content.AutoSize = true;
                lbl_Content.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
                lbl_Content.ForeColor = Color.FromArgb(77, 77, 77);
                lbl_Content.Location = new Point(3, 3 + 25 * i);
                lbl_Content.Text = string.Format("服务项目：{0}", rows[i]["ContractName"].ToString()).ToString();
                this.pnl_service_list.Controls.Add(lbl_Content);

                Label lbl_Fee = new Label();
                lbl_Fee.AutoSize = true;
                lbl_Fee.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
                lbl_Fee.ForeColor = Color.FromArgb(77, 77, 77);
                lbl_Fee.Location = new Point(170, 3 + 25 * i);
                // The fee column is unboxed straight to `decimal`, so it must hold a decimal
                // value. It is formatted with two decimals, for example 1200 becomes "1200.00".
                lbl_Fee.Text = string.Format("服务费：{0}元", ((decimal)rows[i]["UserTable254_2276"]).ToString("#0.00")).ToString();
                this.pnl_service_list.Controls.Add(lbl_Fee);
            }
        }

        private void btn_sendMsg_Click(object sender, EventArgs e)
        {
            // The mobile number is stored in `strMobile` before the check. A blank or
            // whitespace-only entry only moves focus back to the field.
            strMobile = txt_mobile.Text;
            if (string.IsNullOrEmpty(strMobile.Trim()))
            {
                txt_mobile.Focus();
                return;
            }
            string strResult = GetWebService.SendMsg(strMobile);
            // A status of "0" means the service refused to send. Its message is shown and the
            // countdown is not started, so the button stays enabled.
            if (JsonHelper.GetString(strResult, "status") == "0")
            {
                MsgBox box = new MsgBox();
                box.msgStr = JsonHelper.GetString(strResult, "msg");
                box.ShowDialog(this);
                return;
            }
            // On success the button is disabled and a 60-second countdown starts, with a new
            // Windows Forms timer ticking every 1000 ms. Its handler is attached before the first
            // tick, because ticks arrive through the message loop after this method returns.
            isSendMsg = true;
            System.Windows.Forms.Timer T_countDown = new System.Windows.Forms.Timer();
            T_countDown.Interval = 1000;
            T_countDown.Enabled = true;
            btn_sendMsg.Enabled = false;
            countDown = 60;
            T_countDown.Tick += new EventHandler(T_countDown_Tick);
        }
    }
}
