/*
 * Builds, at run time, the service centre article list, its pager, the article detail view, a
 * shared pager for the backup query grid and the news paging handlers on the main form.
 * loading_enterprise fetches one page of articles and draws one row per article, then calls
 * enterprise_pageinfo to redraw the numbered pager below it. Every clickable control carries the
 * article id or page number inside its Name. Its click handler rewrites that Name into the name of
 * a hidden Label and looks the Label up with Controls.Find to read the value. The page index,
 * category and page size live in form fields that the pager handlers change before reloading, so
 * the fields must hold the target page before loading_enterprise or a grid rebind runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EVLALIO.GalviVan.ApiService;
using EVLALIO.GalviVan.Model;
using EVLALIO.Common;

namespace EVLALIO.GalviVan {
    public partial class Main : Form {

        #region 服务中心

        #region 
        /// <summary>
        /// Rebuilds the service centre list for the page in servicecentre_pageindex, so callers set
        /// that field first and then call this method.
        /// </summary>
        private void loading_enterprise() {
            // Walks backwards because disposing a child removes it from the collection; a forward
            // walk would skip every second control as indexes shift.
            for (int k = panel_enterprise.Controls.Count - 1; k >= 0; k--)
                if (panel_enterprise.Controls[k] != label37) panel_enterprise.Controls[k].Dispose();
            // Only label37 is still present at this point; Clear detaches it from the panel
            // without disposing it.
            panel_enterprise.Controls.Clear();
            int totalcount = 0;
            // totalcount comes back through the out parameter and is handed to the pager at the
            // end, after all rows are drawn.
            var dt = myWebService.get_article_list("servicecentre", servicecentre_category, servicecentre_pagesize, servicecentre_pageindex, "", "sort_id asc,add_time desc", out totalcount);
            // Starts one row height above zero so that the first increment puts row one at y = 0;
            // the third row lands at 160.
            int y = -80;
            foreach (DataRow dataRow in dt.Rows) {
                y += 80;
                var panel1 = new Panel();
                panel1.Location = new Point(0, y);
                panel1.Size = new Size(1160, 80);
                // Each row is a fixed 1160 by 80 panel stacked vertically, so the visible row
                // count depends only on servicecentre_pagesize.
                panel1.BackgroundImage = Properties.Resources.sigleline1;

                var pictureBox_Image = new PictureBox();
                // The id suffix links this image to the hidden id label; for id 42 the name is
                // enterprise_aritlce_show42, and the click handler swaps the prefix to reach
                // enterprise_aritlce_id42.
                pictureBox_Image.Name = "enterprise_aritlce_show" + dataRow["id"].ToString();
                // Uses the relative img_url from the row after a fixed host prefix, so the
                // PictureBox loads the image from the network on its own.
                pictureBox_Image.ImageLocation = "http://www.portal.example" + dataRow["img_url"].ToString();
                pictureBox_Image.Location = new Point(30, 7);
                pictureBox_Image.Size = new Size(65, 65);
                pictureBox_Image.BackColor = Color.Transparent;
                pictureBox_Image.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox_Image.Click += servicecentre_show_PictureBox_Click;
                panel1.Controls.Add(pictureBox_Image);


                var lbl_title = new Label();
                lbl_title.Text = dataRow["title"].ToString();
                // Named with the same id suffix as the image, so servicecentre_show_title_Click
                // can derive the hidden id label's name from it.
                lbl_title.Name = "enterprise_aritlce_title" + dataRow["id"].ToString();
                lbl_title.Location = new Point(104, 19);
                lbl_title.Font = new Font("宋体", 14.0F, FontStyle.Bold);
                lbl_title.Size = new Size(400, 20);
                lbl_title.Click += servicecentre_show_title_Click;
                panel1.Controls.Add(lbl_title);

                var lbl_content = new Label();
                lbl_content.Text = dataRow["zhaiyao"].ToString();
                lbl_content.Location = new Point(104, 45);
                lbl_content.Font = new Font("宋体", 12.0F);
                lbl_content.Size = new Size(800, 20);
                panel1.Controls.Add(lbl_content);

                var pictureBox_apply = new PictureBox();
                // The plain prefix enterprise_aritlce plus the id is what
                // servicecentre_apply_PictureBox_Click rewrites into the id label name.
                pictureBox_apply.Name = "enterprise_aritlce" + dataRow["id"].ToString();
                pictureBox_apply.BackgroundImage = Properties.Resources.apply;
                pictureBox_apply.Location = new Point(1019, 29);
                pictureBox_apply.Size = new Size(102, 31);
                pictureBox_apply.BackColor = Color.Transparent;
                pictureBox_apply.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox_apply.Click += servicecentre_apply_PictureBox_Click;
                panel1.Controls.Add(pictureBox_apply);

                // Invisible label whose only purpose is to hold the article id so that the click
                // handlers can read it back by name.
                var lbl_id = new Label();
                lbl_id.Name = "enterprise_aritlce_id" + dataRow["id"].ToString();
                lbl_id.Text = dataRow["id"].ToString();
                lbl_id.Visible = false;
                panel1.Controls.Add(lbl_id);

                panel_enterprise.Controls.Add(panel1);
            }
            // Redraws the pager using the total reported by the web service for the current
            // category.
            enterprise_pageinfo(totalcount, servicecentre_pagesize, servicecentre_pageindex);
        }
        #endregion

        #region 
        /// <summary>
        /// Draws the numbered pager for the service centre list: a record count, a previous arrow,
        /// page 1, a window of pages around the current one with optional ellipses, the last page
        /// and a next arrow. Every clickable page button is paired with a hidden label at the same
        /// spot that holds its page number.
        /// </summary>
        public void enterprise_pageinfo(int totalcount, int pagesize, int pageindex)
        {
            while (panel_enterprise_page.Controls.Count > 0) panel_enterprise_page.Controls[0].Dispose();
            // A zero total or a non-positive page size hides the pager; the check on pagesize also
            // keeps the division below from dividing by zero.
            if (totalcount < 1 || pagesize < 1)
            {
                panel_enterprise_page.Visible = false;
                return;
            }
            // Integer division first, rounded up below: 45 records at 10 per page give 4, then the
            // remainder of 5 raises it to 5 pages.
            int pagecount = totalcount / pagesize;
            // A total smaller than one page, such as 5 records at 10 per page, gives 0 here and
            // hides the pager before any rounding.
            if (pagecount < 1)
            {
                panel_enterprise_page.Visible = false;
                return;
            }
            if ((totalcount % pagesize) > 0)
                ++pagecount;
            // Exactly one full page, such as 10 records at 10 per page, also hides the pager,
            // because there is nothing to switch to.
            if (pagecount <= 1)
            {
                panel_enterprise_page.Visible = false;
                return;
            }


            // X position in pixels that is advanced before each control is placed; the count label
            // sits at 35 and the previous arrow at 445.
            int lastPlace = 35;
            var lbl_count = new Label();
            lbl_count.Name = "enterprise_page_count";
            lbl_count.Location = new Point(lastPlace, 60);
            lbl_count.MinimumSize = new Size(200, 25);
            lbl_count.MaximumSize = new Size(200, 25);
            lbl_count.Text = "共 " + totalcount + " 记录";
            panel_enterprise_page.Controls.Add(lbl_count);

            lastPlace += 400 + 10;
            var firstBtn = new PictureBox();
            firstBtn.Name = "enterprise_firstBtn";
            firstBtn.Location = new Point(lastPlace, 50);
            firstBtn.MinimumSize = new Size(30, 30);
            firstBtn.MaximumSize = new Size(30, 30);
            firstBtn.BackgroundImage = Properties.Resources.btn_left;
            // The previous arrow is only wired when a page before the current one exists, so its
            // handler's decrement never takes the index below 1.
            if (pageindex > 1)
            {
                firstBtn.Click += new EventHandler(page_enterprise_firstBtn_Click);
            }
            panel_enterprise_page.Controls.Add(firstBtn);

            lastPlace += 40;
            var lbl_one = new System.Windows.Forms.Button();
            lbl_one.Name = "enterprise_page_btn1";
            lbl_one.Location = new Point(lastPlace, 50);
            lbl_one.MinimumSize = new Size(30, 30);
            lbl_one.MaximumSize = new Size(30, 30);
            lbl_one.FlatStyle = FlatStyle.Flat;
            lbl_one.ForeColor = Color.FromArgb(0, 0, 0);
            lbl_one.Text = "1";
            lbl_one.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(220, 220, 220);
            // Page 1 is always drawn. When it is the current page it is highlighted, borderless
            // and left without a click handler.
            if (pageindex != 1)
            {
                lbl_one.Click += new EventHandler(page_enterprise_page_Click);
                lbl_one.BackColor = Color.FromArgb(255, 255, 255);
            }
            else if (pageindex == 1)
            {
                lbl_one.BackColor = Color.FromArgb(2, 171, 255);
                lbl_one.FlatAppearance.BorderSize = 0;
            }
            panel_enterprise_page.Controls.Add(lbl_one);

            // Hidden label paired with the page 1 button; page_enterprise_page_Click rewrites
            // enterprise_page_btn1 into enterprise_page_lbl1 and reads the number from this label.
            var lbl_onelbl = new Label();
            lbl_onelbl.Name = "enterprise_page_lbl1";
            lbl_onelbl.Location = new Point(lastPlace, 50);
            lbl_onelbl.MinimumSize = new Size(50, 25);
            lbl_onelbl.MaximumSize = new Size(50, 25);
            lbl_onelbl.Text = "1";
            lbl_onelbl.Visible = false;
            panel_enterprise_page.Controls.Add(lbl_onelbl);

            // Window of middle page numbers. With news_centSize 5, page 7 of 20 gives begin 5 and
            // end 9; page 2 gives begin clamped to 2 and end 4, so page 1 is never drawn twice.
            int begin = pageindex - news_centSize / 2;
            if (pageindex < news_centSize)
            {
                begin = 2;
            }
            // End is clamped to pagecount - 1 because the last page always gets its own button
            // after the window.
            int end = pageindex + news_centSize - (news_centSize / 2 + 1);
            if (end >= pagecount)
            {
                end = pagecount - 1;
            }

            // The leading ellipsis appears only once the current page is far enough from page 1
            // for the window to leave a gap, for example from page 5 on when news_centSize is 5.
            if (pageindex >= news_centSize)
            {
                lastPlace += 50 + 10;
                var pagebegincenter = new Button();
                pagebegincenter.Name = "pagebegincenterenterpriselab";
                pagebegincenter.Location = new Point(lastPlace, 50);
                pagebegincenter.MinimumSize = new Size(50, 25);
                pagebegincenter.MaximumSize = new Size(50, 25);
                pagebegincenter.Text = "...";
                panel_enterprise_page.Controls.Add(pagebegincenter);
            }

            for (int i = begin; i <= end; ++i)
            {
                // The current page in the window gets a highlighted button with no handler and no
                // hidden label, so it cannot be reloaded from here.
                if (i == pageindex)
                {
                    lastPlace += 40;
                    var pageindexBtn = new Button();
                    pageindexBtn.Name = "pageindexenterpriselab";
                    pageindexBtn.Location = new Point(lastPlace, 50);
                    pageindexBtn.MinimumSize = new Size(30, 30);
                    pageindexBtn.MaximumSize = new Size(30, 30);
                    pageindexBtn.FlatStyle = FlatStyle.Flat;
                    pageindexBtn.BackColor = Color.FromArgb(2, 171, 255);
                    pageindexBtn.FlatAppearance.BorderSize = 0;
                    pageindexBtn.Text = i.ToString();

                    panel_enterprise_page.Controls.Add(pageindexBtn);
                }
                else
                {
                    lastPlace += 40;
                    var pageBtn = new Button();
                    // The page number suffix in the name is what the click handler uses to find
                    // the matching hidden label.
                    pageBtn.Name = "enterprise_page_btn" + i.ToString();
                    pageBtn.Location = new Point(lastPlace, 50);
                    pageBtn.MinimumSize = new Size(30, 30);
                    pageBtn.MaximumSize = new Size(30, 30);
                    pageBtn.FlatStyle = FlatStyle.Flat;
                    pageBtn.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    pageBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(220, 220, 220);
                    pageBtn.Text = i.ToString();
                    pageBtn.Click += new EventHandler(page_enterprise_page_Click);

                    panel_enterprise_page.Controls.Add(pageBtn);

                    var pageBtnLbl = new Label();
                    pageBtnLbl.Name = "enterprise_page_lbl" + i.ToString();
                    pageBtnLbl.Location = new Point(lastPlace, 50);
                    pageBtnLbl.MinimumSize = new Size(50, 25);
                    pageBtnLbl.MaximumSize = new Size(50, 25);
                    pageBtnLbl.Text = i.ToString();
                    pageBtnLbl.Visible = false;
                    panel_enterprise_page.Controls.Add(pageBtnLbl);
                }
            }

            // The trailing ellipsis appears only when pages are skipped before the last button.
            // With news_centSize 5 and 20 pages, page 16 shows it (4 > 3), while page 17 does not,
            // because the window then reaches 19.
            if (pagecount - pageindex > news_centSize - news_centSize / 2)
            {
                lastPlace += 40;
                var pageendcenter = new Label();
                pageendcenter.Name = "pageendcenterenterpriselab";
                pageendcenter.Location = new Point(lastPlace, 50);
                pageendcenter.MinimumSize = new Size(50, 25);
                pageendcenter.MaximumSize = new Size(50, 25);
                pageendcenter.Text = "...";
                panel_enterprise_page.Controls.Add(pageendcenter);
            }

            lastPlace += 40;
            var last_lbl = new System.Windows.Forms.Button();
            // Named with pagecount so the shared page handler maps it to enterprise_page_lbl plus
            // pagecount and jumps to the last page.
            last_lbl.Name = "enterprise_page_btn" + pagecount;
            last_lbl.Location = new Point(lastPlace, 50);
            last_lbl.MinimumSize = new Size(30, 30);
            last_lbl.MaximumSize = new Size(30, 30);
            last_lbl.FlatStyle = FlatStyle.Flat;
            last_lbl.ForeColor = Color.FromArgb(0, 0, 0);
            last_lbl.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(220, 220, 220);
            last_lbl.Text = pagecount.ToString();
            // When the last page is current, its button is highlighted and inert, matching the
            // page 1 button.
            if (pageindex != pagecount)
            {
                last_lbl.Click += new EventHandler(page_enterprise_page_Click);
            }
            else if (pageindex == pagecount)
            {
                last_lbl.BackColor = Color.FromArgb(2, 171, 255);
                last_lbl.FlatAppearance.BorderSize = 0;
            }
            panel_enterprise_page.Controls.Add(last_lbl);

            var last_lblLBL = new Label();
            last_lblLBL.Name = "enterprise_page_lbl" + pagecount;
            last_lblLBL.Location = new Point(lastPlace, 50);
            last_lblLBL.MinimumSize = new Size(50, 25);
            last_lblLBL.MaximumSize = new Size(50, 25);
            last_lblLBL.Text = pagecount.ToString();
            last_lblLBL.Visible = false;
            panel_enterprise_page.Controls.Add(last_lblLBL);

            lastPlace += 40;
            var lastBtn = new PictureBox();
            lastBtn.Name = "enterprise_lastBtn";
            lastBtn.Location = new Point(lastPlace, 50);
            lastBtn.MinimumSize = new Size(30, 30);
            lastBtn.MaximumSize = new Size(30, 30);
            lastBtn.BackgroundImage = Properties.Resources.btn_right;

            // The next arrow is only wired while pages remain, so the increment in
            // page_enterprise_lastBtn_Click never passes pagecount.
            if (pageindex < pagecount)
            {
                lastBtn.Click += new EventHandler(page_enterprise_lastBtn_Click);
            }
            panel_enterprise_page.Controls.Add(lastBtn);

            // Shown only after a full pager is built; every early return above leaves the panel
            // hidden.
            panel_enterprise_page.Visible = true;
        }

        #endregion

        #region 
        /// <summary>
        /// Steps back one page and reloads; only reachable when the pager wired this arrow because
        /// pageindex was above 1.
        /// </summary>
        private void page_enterprise_firstBtn_Click(object sender, EventArgs e) {

            servicecentre_pageindex -= 1;
            loading_enterprise();
        }

        /// <summary>
        /// Steps forward one page and reloads; only wired while the current page is below the last.
        /// </summary>
        private void page_enterprise_lastBtn_Click(object sender, EventArgs e) {

            servicecentre_pageindex += 1;
            loading_enterprise();
        }

        /// <summary>
        /// Handles every numbered page button of the service centre pager by mapping the button
        /// name to its hidden label and using the label text as the new page index.
        /// </summary>
        private void page_enterprise_page_Click(object sender, EventArgs e) {

            reduction_totalcount = 0;
            string labname = ((Button)sender).Name.Replace("enterprise_page_btn", "enterprise_page_lbl");
            // Controls.Find with true searches the whole form tree, so these names must stay
            // unique across the form; the enterprise_, reduction_ and new_ prefixes keep the three
            // pagers apart.
            var dlb = this.Controls.Find(labname, true)[0] as System.Windows.Forms.Label;
            // Falls back to page 1 if the label text does not parse as a number.
            servicecentre_pageindex = Utils.StrToInt(dlb.Text, 1);
            loading_enterprise();
        }

        #endregion

        #region 
        /// <summary>
        /// Opens the detail view for the clicked title. For enterprise_aritlce_title42 the id label
        /// name becomes enterprise_aritlce_id42.
        /// </summary>
        private void servicecentre_show_title_Click(object sender, EventArgs e) {
            string id = ((Label)sender).Name.Replace("enterprise_aritlce_title", "enterprise_aritlce_id");
            var lbl_id = this.Controls.Find(id, true)[0] as System.Windows.Forms.Label;
            var aritlce_title = this.Controls.Find(((Label)sender).Name, true)[0];
            // Records the selected article id on the form before switching views, so later actions
            // on the detail page can use it.
            servicecentre_article_id = Utils.StrToInt(lbl_id.Text, 0);

            gotoContentDetails("servicecentre", "12", "财税服务", Int32.Parse(lbl_id.Text), this.servicecentre_category_title);
        }

        /// <summary>
        /// Starts an apply-for-trial request for the article in the clicked row, after checking
        /// that the id parsed and that this company has not applied already.
        /// </summary>
        private void servicecentre_apply_PictureBox_Click(object sender, EventArgs e) {
            string id = ((PictureBox)sender).Name.Replace("enterprise_aritlce", "enterprise_aritlce_id");
            var lbl_id = this.Controls.Find(id, true)[0] as System.Windows.Forms.Label;
            servicecentre_article_id = Utils.StrToInt(lbl_id.Text, 0);
            // Utils.StrToInt returned the default 0, so no valid id was read from the row and the
            // request stops with a message.
            if (servicecentre_article_id <= 0) {
                MessageBox.Show("系统异常，请稍后再试！");
                return;
            }

            // Asks the web service with the article id, the channel number 12 and the company name
            // from userInfo; a true result ends with a notice instead of opening the form.
            if (myWebService.is_apply_trial(servicecentre_article_id, 12, this.userInfo.Nsrmc))
            {
                MessageBox.Show("已申请试用！");
                return;
            }

            // Passes the channel name, article id and the company's name and tax number to the
            // dialog; ShowDialog blocks until it is closed.
            apply_trial f = new apply_trial("servicecentre", servicecentre_article_id, this.userInfo.Nsrmc, this.userInfo.Nsrsbh,"","");
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
        }

        /// <summary>
        /// Same path as the title click, starting from the row image; the image name is rewritten
        /// to find both the id label and the title label.
        /// </summary>
        private void servicecentre_show_PictureBox_Click(object sender, EventArgs e) {
            string id = ((PictureBox)sender).Name.Replace("enterprise_aritlce_show", "enterprise_aritlce_id");
            var aritlce_title = ((PictureBox)sender).Name.Replace("enterprise_aritlce_show", "enterprise_aritlce_title");
            var lbl_id = this.Controls.Find(id, true)[0] as System.Windows.Forms.Label;
            var lbl_title = this.Controls.Find(aritlce_title, true)[0];
            servicecentre_article_id = Utils.StrToInt(lbl_id.Text, 0);

            gotoContentDetails("servicecentre", "12", "财税服务", Int32.Parse(lbl_id.Text), this.servicecentre_category_title);
        }
        #endregion
        #endregion

        #region 服务中心_详情
        /// <summary>
        /// Switches to the detail tab and fills it from one article. It sets the breadcrumb text,
        /// stores the two contact values and a share key in button Tags, and points the embedded
        /// browser at the article page.
        /// </summary>
        public void gotoContentDetails(string channel_name, string channel_id, string class_title, int id, string class_title_first)
        {
            this.MainTabControl.SelectedTab = this.services_detail;
            // The web service returns JSON; the article sits under "model" and its fields under
            // "fields", so both lookups must succeed before any field can be read.
            var main_model= JsonHelper.GetString(myWebService.get_article_model(id, channel_name), "model");
            var fields_str = JsonHelper.GetString(main_model, "fields");

            // An empty class_title_first gives a three-part breadcrumb; otherwise the category
            // title is inserted as an extra segment before the article title.
            if (class_title_first == "") {
                this.label60.Text = "当前位置：首页》" + class_title + "》" + JsonHelper.GetString(fields_str, "title");
            }
            else {
                this.label60.Text = "当前位置：首页》" + class_title + "》" + class_title_first + "》" + JsonHelper.GetString(fields_str, "title");
            }

            // The contact values are only stored in Tag here; the buttons' own handlers read them
            // from there.
            this.btn_qq.Tag = JsonHelper.GetString(fields_str, "qq_zixun");
            this.btn_weixin.Tag = JsonHelper.GetString(fields_str, "weixin_zixun");
            // Share key combines channel and article id; channel 12 and article 42 give "12_42".
            this.btn_fenxiang.Tag = channel_id + "_" + id;
            // The query string carries channel_id and article_id, so the displayed page follows
            // whichever channel the caller passed.
            this.webBrowser_servicecentre.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=" + channel_id + "&article_id=" + id);
        }
        #endregion


        #region  分页公共页面
        /// <summary>
        /// Pager for the backup query grid, using the same page-count, window and ellipsis rules as
        /// enterprise_pageinfo. It uses 50-pixel buttons with text arrows, and clickable buttons
        /// are marked green instead of using flat styling.
        /// </summary>
        public void reduction_pageinfo(int totalcount, int pagesize, int pageindex)
        {
            // Clear detaches the previous pager's controls before the new set is added.
            panel_reduction_pagelist.Controls.Clear();
            if (totalcount < 1 || pagesize < 1)
            {
                panel_reduction_pagelist.Visible = false;
                return;
            }
            // With 45 records at 10 per page this yields 4, rounded up to 5 below; totals under
            // one page return early with the pager hidden.
            int pagecount = totalcount / pagesize;
            if (pagecount < 1)
            {
                panel_reduction_pagelist.Visible = false;
                return;
            }
            if ((totalcount % pagesize) > 0)
                ++pagecount;
            if (pagecount <= 1)
            {
                panel_reduction_pagelist.Visible = false;
                return;
            }
            int lastPlace = 0;
            var lbl_count = new Label();
            lbl_count.Name = "reduction_page_count";
            lbl_count.Location = new Point(lastPlace, 5);
            lbl_count.MinimumSize = new Size(100, 25);
            lbl_count.MaximumSize = new Size(100, 25);
            lbl_count.Text = "共" + totalcount + "记录";
            panel_reduction_pagelist.Controls.Add(lbl_count);

            // Positions advance 60 pixels per button (50 wide plus a gap of 10), except after the
            // 100-pixel count label and the 70-pixel arrows.
            lastPlace += 100 + 10;
            var firstBtn = new Button();
            firstBtn.Name = "reduction_firstBtn";
            firstBtn.Location = new Point(lastPlace, 0);
            firstBtn.MinimumSize = new Size(70, 25);
            firstBtn.MaximumSize = new Size(70, 25);
            firstBtn.Text = "«上一页";
            // Only a previous page that can be reached gets a handler and the green colour, so a
            // grey arrow is inert.
            if (pageindex > 1)
            {
                firstBtn.Click += new EventHandler(reduction_firstBtn_Click);
                firstBtn.BackColor = Color.Green;
            }
            panel_reduction_pagelist.Controls.Add(firstBtn);

            lastPlace += 70 + 10;
            var lbl_one = new Button();
            lbl_one.Name = "reduction_page_btn1";
            lbl_one.Location = new Point(lastPlace, 0);
            lbl_one.MinimumSize = new Size(50, 25);
            lbl_one.MaximumSize = new Size(50, 25);
            lbl_one.Text = "1";
            if (pageindex != 1)
            {
                lbl_one.Click += new EventHandler(reduction_page_Click);
                lbl_one.BackColor = Color.Green;
            }
            panel_reduction_pagelist.Controls.Add(lbl_one);

            // Hidden twin of the page 1 button; reduction_page_Click turns reduction_page_btn1
            // into reduction_page_lbl1 to read the number.
            var lbl_onelbl = new Label();
            lbl_onelbl.Name = "reduction_page_lbl1";
            lbl_onelbl.Location = new Point(lastPlace, 0);
            lbl_onelbl.MinimumSize = new Size(50, 25);
            lbl_onelbl.MaximumSize = new Size(50, 25);
            lbl_onelbl.Text = "1";
            lbl_onelbl.Visible = false;
            panel_reduction_pagelist.Controls.Add(lbl_onelbl);

            // Same window as the service centre pager: begin clamps to 2 near the start and end
            // stops at pagecount - 1 so pages 1 and pagecount are not repeated.
            int begin = pageindex - news_centSize / 2;
            if (pageindex < news_centSize)
            {
                begin = 2;
            }
            int end = pageindex + news_centSize - (news_centSize / 2 + 1);
            if (end >= pagecount)
            {
                end = pagecount - 1;
            }

            if (pageindex >= news_centSize)
            {
                lastPlace += 50 + 10;
                var pagebegincenter = new Button();
                pagebegincenter.Name = "pagebegincenterreductionlab";
                pagebegincenter.Location = new Point(lastPlace, 0);
                pagebegincenter.MinimumSize = new Size(50, 25);
                pagebegincenter.MaximumSize = new Size(50, 25);
                pagebegincenter.Text = "...";
                panel_reduction_pagelist.Controls.Add(pagebegincenter);
            }

            for (int i = begin; i <= end; ++i)
            {
                // The current page button has no handler and no hidden label, so clicking it does
                // nothing.
                if (i == pageindex)
                {
                    lastPlace += 50 + 10;
                    var pageindexBtn = new Button();
                    pageindexBtn.Name = "pageindexreductionlab";
                    pageindexBtn.Location = new Point(lastPlace, 0);
                    pageindexBtn.MinimumSize = new Size(50, 25);
                    pageindexBtn.MaximumSize = new Size(50, 25);
                    pageindexBtn.Text = i.ToString();
                    panel_reduction_pagelist.Controls.Add(pageindexBtn);
                }
                else
                {
                    lastPlace += 50 + 10;
                    var pageBtn = new Button();
                    pageBtn.Name = "reduction_page_btn" + i.ToString();
                    pageBtn.Location = new Point(lastPlace, 0);
                    pageBtn.MinimumSize = new Size(50, 25);
                    pageBtn.MaximumSize = new Size(50, 25);
                    pageBtn.Text = i.ToString();
                    pageBtn.Click += new EventHandler(reduction_page_Click);
                    pageBtn.BackColor = Color.Green;

                    panel_reduction_pagelist.Controls.Add(pageBtn);

                    var pageBtnLbl = new Label();
                    pageBtnLbl.Name = "reduction_page_lbl" + i.ToString();
                    pageBtnLbl.Location = new Point(lastPlace, 0);
                    pageBtnLbl.MinimumSize = new Size(50, 25);
                    pageBtnLbl.MaximumSize = new Size(50, 25);
                    pageBtnLbl.Text = i.ToString();
                    pageBtnLbl.Visible = false;
                    panel_reduction_pagelist.Controls.Add(pageBtnLbl);
                }
            }

            // The trailing ellipsis only appears while the window ends before pagecount - 1,
            // mirroring the service centre rule.
            if (pagecount - pageindex > news_centSize - news_centSize / 2)
            {
                lastPlace += 50 + 10;
                var pageendcenter = new Label();
                pageendcenter.Name = "pageendcenterreductionlab";
                pageendcenter.Location = new Point(lastPlace, 0);
                pageendcenter.MinimumSize = new Size(50, 25);
                pageendcenter.MaximumSize = new Size(50, 25);
                pageendcenter.Text = "...";
                panel_reduction_pagelist.Controls.Add(pageendcenter);
            }

            lastPlace += 50 + 10;
            var last_lbl = new Button();
            // Named with pagecount so the shared handler resolves to the hidden label carrying the
            // last page number.
            last_lbl.Name = "reduction_page_btn" + pagecount;
            last_lbl.Location = new Point(lastPlace, 0);
            last_lbl.MinimumSize = new Size(50, 25);
            last_lbl.MaximumSize = new Size(50, 25);
            last_lbl.Text = pagecount.ToString();
            if (pageindex != pagecount)
            {
                last_lbl.Click += new EventHandler(reduction_page_Click);
                last_lbl.BackColor = Color.Green;
            }
            panel_reduction_pagelist.Controls.Add(last_lbl);

            var last_lblLBL = new Label();
            last_lblLBL.Name = "reduction_page_lbl" + pagecount;
            last_lblLBL.Location = new Point(lastPlace, 0);
            last_lblLBL.MinimumSize = new Size(50, 25);
            last_lblLBL.MaximumSize = new Size(50, 25);
            last_lblLBL.Text = pagecount.ToString();
            last_lblLBL.Visible = false;
            panel_reduction_pagelist.Controls.Add(last_lblLBL);

            lastPlace += 50 + 10;
            var lastBtn = new Button();
            lastBtn.Name = "reduction_lastBtn";
            lastBtn.Location = new Point(lastPlace, 0);
            lastBtn.MinimumSize = new Size(70, 25);
            lastBtn.MaximumSize = new Size(70, 25);
            lastBtn.Text = "下一页»";

            if (pageindex < pagecount)
            {
                lastBtn.Click += new EventHandler(page_reduction_lastBtn_Click);
                lastBtn.BackColor = Color.Green;
            }
            panel_reduction_pagelist.Controls.Add(lastBtn);
            // Shown only after the full set of controls is built; the early returns above leave it
            // hidden.
            panel_reduction_pagelist.Visible = true;
        }

        #endregion
     
        #region 退税查询 
        /// <summary>
        /// Doubles each single quote so that the value can sit inside a single-quoted literal in
        /// the filter text; a null becomes an empty string, and "a'b" becomes "a''b".
        /// </summary>
        private static string sql_escape(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Moves the backup grid back one page. The filter text combines reduction_type with the
        /// company's tax number and name, and the grid and pager are rebuilt from the returned rows
        /// and total.
        /// </summary>
        private void reduction_firstBtn_Click(object sender, EventArgs e)
        {
            // Reset before the call because the out parameter supplies the new total that the
            // pager is redrawn from.
            reduction_totalcount = 0;
            reduction_pageindex -= 1;
            // Binding the returned data directly replaces the grid contents; the total reported
            // through the out parameter decides how the pager looks.
            Dvg_Backup_list.DataSource = myWebService.get_Backups_list(reduction_pagesize, reduction_pageindex, " backuptype=" + reduction_type.ToString() + " and companytax='" + sql_escape(userInfo.Nsrsbh) + "' and companyname='" + sql_escape(userInfo.Nsrmc) + "'", "id desc", out reduction_totalcount);
            reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);
        }

        /// <summary>
        /// Jumps the backup grid to the page held in the hidden label that matches the clicked
        /// button, then rebinds and redraws the pager.
        /// </summary>
        private void reduction_page_Click(object sender, EventArgs e)
        {
            reduction_totalcount = 0;
            string labname = ((Button)sender).Name.Replace("reduction_page_btn", "reduction_page_lbl");
            var dlb = this.Controls.Find(labname, true)[0] as System.Windows.Forms.Label;
            // A label whose text does not parse falls back to page 1.
            reduction_pageindex = Utils.StrToInt(dlb.Text, 1);
            Dvg_Backup_list.DataSource = myWebService.get_Backups_list(reduction_pagesize, reduction_pageindex, " backuptype=" + reduction_type.ToString() + " and companytax='" + sql_escape(userInfo.Nsrsbh) + "' and companyname='" + sql_escape(userInfo.Nsrmc) + "'", "id desc", out reduction_totalcount);
            reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);
        }

        /// <summary>
        /// Moves the backup grid forward one page; only wired by reduction_pageinfo while the
        /// current page is below pagecount.
        /// </summary>
        void page_reduction_lastBtn_Click(object sender, EventArgs e)
        {
            reduction_totalcount = 0;
            reduction_pageindex += 1;
            Dvg_Backup_list.DataSource = myWebService.get_Backups_list(reduction_pagesize, reduction_pageindex, " backuptype=" + reduction_type.ToString() + " and companytax='" + sql_escape(userInfo.Nsrsbh) + "' and companyname='" + sql_escape(userInfo.Nsrmc) + "'", "id desc", out reduction_totalcount);
            reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);

        }
        #endregion

        #region 合作企业
        /// <summary>
        /// Opens the detail view for a partner entry. The image name enterprise_finance plus the id
        /// maps to the hidden label enterprise_financeid plus the id.
        /// </summary>
        private void enterprise_finance_PictureBox_Click(object sender, EventArgs e) {
            this.lbl_pply_enterprise_finance_id.Text = "";
            string id = ((System.Windows.Forms.PictureBox)sender).Name.Replace("enterprise_finance", "enterprise_financeid");
            System.Windows.Forms.Label dlb = this.Controls.Find(id, true)[0] as System.Windows.Forms.Label;

            // Passes channel 15 and an empty category title, so gotoContentDetails builds the
            // shorter breadcrumb without the category segment.
            gotoContentDetails("enterprise_finance", "15", "合作商户", Int32.Parse(dlb.Text), "");

        }

        #endregion

        #region 首页展示
        /// <summary>
        /// Returns the news area from the article browser to the grid, steps back one page, reloads
        /// the list and redraws the news pager through pageinfo.
        /// </summary>
        private void new_firstBtn_Click(object sender, EventArgs e)
        {
            dgvnewlist.Visible = true;
            webBrowsernews.Visible = false;
            // Column generation is turned off on every reload so that only the grid's predefined
            // columns show the returned data.
            dgvnewlist.AutoGenerateColumns = false;
            dgvnewlist.RowHeadersVisible = false;
            news_totalcount = 0;
            news_pageindex -= 1;
            // Category 0 and an empty filter are passed, with the same sort order as the service
            // centre list; news_totalcount receives the new total for pageinfo.
            this.dgvnewlist.DataSource = myWebService.get_article_list("News", 0, news_pagesize, news_pageindex, "", "sort_id asc,add_time desc", out news_totalcount);
            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }

        /// <summary>
        /// Same reload path as new_firstBtn_Click, but one page forward.
        /// </summary>
        private void page_lastBtn_Click(object sender, EventArgs e)
        {
            dgvnewlist.Visible = true;
            webBrowsernews.Visible = false;
            dgvnewlist.AutoGenerateColumns = false;
            dgvnewlist.RowHeadersVisible = false;
            news_totalcount = 0;
            news_pageindex += 1;
            dgvnewlist.DataSource = myWebService.get_article_list("News", 0, news_pagesize, news_pageindex, "", "sort_id asc,add_time desc", out news_totalcount);
            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }

        /// <summary>
        /// Jumps the news grid to the page number held in the hidden label that matches the clicked
        /// button; new_page_btnN maps to new_page_lblN, and unparsable text falls back to page 1.
        /// </summary>
        private void new_page_Click(object sender, EventArgs e)
        {
            dgvnewlist.Visible = true;
            webBrowsernews.Visible = false;
            dgvnewlist.AutoGenerateColumns = false;
            dgvnewlist.RowHeadersVisible = false;
            news_totalcount = 0;
            string labname = ((Button)sender).Name.Replace("new_page_btn", "new_page_lbl");
            var dlb = this.Controls.Find(labname, true)[0] as System.Windows.Forms.Label;
            news_pageindex = Utils.StrToInt(dlb.Text, 1);
            dgvnewlist.DataSource = myWebService.get_article_list("News", 0, news_pagesize, news_pageindex, "", "sort_id asc,add_time desc", out news_totalcount);
            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }
        #endregion
    }
}
