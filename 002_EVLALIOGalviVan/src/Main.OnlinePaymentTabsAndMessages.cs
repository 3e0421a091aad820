/*
 * Drives the online-payment, service-centre, product-centre, finance, backup and notification tabs
 * of the main form, mostly by calling myWebService and building controls at runtime. Submitting a
 * payment packs the ticked products into a ProductList string, encodes a payment URL as a QR
 * image, and starts a 3-second timer that polls is_order_payment with the shared Pay_order_no
 * until it reports the order paid. Switching tabs rebuilds that tab's dynamic controls, first
 * disposing the ones left from the previous visit. Row ids and titles are kept in invisible labels
 * whose names end in the row index or article id. Click handlers rebuild those names from the
 * sender's Name and look the labels up with Controls.Find, so the name prefixes used when creating
 * and when looking up must stay in step. The notification list and its pager share
 * notify_pageindex and notify_totalcount, and every pager click changes the index and then reloads
 * through laoding_notify_list.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Threading;
using System.Runtime.InteropServices;//DllImport须添加
using System.Web;
using FunctionDll;
using EVLALIO.GalviVan.Model;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using EVLALIO.Common;
using Newtonsoft.Json;
using StrDistrict_map = System.Collections.Hashtable;
using System.Web.Services.Protocols;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        /// <summary>
        /// Validates the company and amount, builds the order, shows its QR code on step two and
        /// restarts polling. Each call creates a new Pay_order_no, so resubmitting stops the
        /// polling for the earlier order.
        /// </summary>
        private void btn_submitPayment_Click(object sender, EventArgs e)
        {
            // An empty name or the dash placeholder means no company is known, so nothing is
            // submitted.
            if (lbl_Pay_CompanyName.Text == "" || lbl_Pay_CompanyName.Text == "————")
            {
                MessageBox.Show("缴费单位有误，请插入税控盘或输入正确的企业名称！");
                return;
            }
            // With the fallback of 0 passed here, text that does not parse is rejected the same
            // way as a zero or negative amount.
            if (Utils.StrToDecimal(lbl_Pay_Amount.Text, 0) <= 0)
            {
                MessageBox.Show("缴费金额有误，请联系管理员！\r\n客服电话：000-00000000");
                return;
            }

            // Step two is shown before the QR code exists, so if a control lookup below throws,
            // the tab has already changed.
            tbc_onlinePayment.SelectedTab = payment_step2;
            //生成二维码
            string paytype = "0000007";
            #region 组装支付数据包

            // ProductList holds one entry per product as id_renew_months_amount_type, with entries
            // joined by a bar. For example, ticked products 101 at 300 and 102 at 200 give
            // 101_False_12_300_2|102_False_12_200_2 once the trailing bar is trimmed.
            string ProductList = "";
            // Each row of Tables[2] is a product. Its id, from column UserTable254_2221, is the
            // suffix of its checkbox and amount box in pnl_productList.
            DataRowCollection rows = Online_Payment_CompanyInfo_DataSet.Tables[2].Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                string productid = rows[i]["UserTable254_2221"].ToString();

                // Find searches nested controls and the first match is taken, so a product row
                // without a matching checkBox_ control throws here instead of being skipped.
                CheckBox box_checkBox = (pnl_productList.Controls.Find("checkBox_" + productid, true)[0]) as CheckBox;//是否续费

                if (box_checkBox.Checked == true)
                {
                    // Every renewed product is sent with a fixed 12-month period and type 2, and
                    // false.ToString() writes the text False into the entry.
                    int ServicePeriod_month = 12;
                    string priceAmount = (pnl_productList.Controls.Find("txtAmount_" + productid, true)[0] as TextBox).Text;

                    ProductList += productid + "_" + false.ToString() + "_" + ServicePeriod_month + "_" + priceAmount + "_" + 2 + "|";
                }
            }

            //添加开票
            if (Online_Payment_CompanyInfo_DataSet.Tables[1].Rows.Count != 0)
            {
                //是否续费
                if ((pnl_productList.Controls.Find("checkBox_KaiPiao", true)[0] as CheckBox).Checked == true)
                {
                    // The invoice entry uses id 0 and type 1. decimal.Parse throws if its amount
                    // box holds text that is not a number, while the product amounts above are
                    // passed as raw text.
                    ProductList += 0 + "_" + false.ToString() + "_" + 12 + "_" + decimal.Parse((pnl_productList.Controls.Find("txtAmount_KaiPiao", true)[0] as TextBox).Text) + "_" + 1 + "|";
                }
            }

            //添加平台服务
            if (isPayPlatformService)
            {
                // The platform entry has no trailing bar, so it must remain the last entry
                // appended; the bar left by an earlier entry separates it from the rest.
                ProductList += "474" + "_" + "True" + "_" + "12" + "_" + userInfo.platform_service_amount + "_" + "2";
            }
            // Removes the bar left after the last product or invoice entry when no platform entry
            // follows. With nothing ticked, the list ends up empty.
            ProductList = ProductList.TrimEnd('|');
            #endregion

            //订单标示符，标示具有唯一性
            Pay_order_no = "B" + Utils.GetOrderNumber();
            //生成微信支付二维码，得到微信支付Url
            string url = "http://portal.example/api/payment/wxapipay_client/index.aspx?CompanyName=" + HttpUtility.UrlEncode(lbl_Pay_CompanyName.Text) + "&payamount=" + lbl_Pay_Amount.Text + "&CompanyTax=" +
                lbl_Pay_TaxNumber.Text + "&ProductList=" + HttpUtility.UrlEncode(ProductList) + "&paytype=" + paytype + "&Pay_order_no=" + Pay_order_no;


            #region 生成二维码
            // The URL is encoded in byte mode at scale 4 with error-correction level M, which
            // under the QR standard lets roughly 15% of the code be damaged and still read.
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            //为以字节形式存储
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrCodeEncoder.QRCodeScale = 4;
            qrCodeEncoder.QRCodeVersion = 0;//7改为0，二维码比较清晰
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

            Image image;
            String data = url;
            image = qrCodeEncoder.Encode(data);

            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Dispose();
            }
            #endregion

            // The PictureBox stretches the encoded image to its own size, so the on-screen module
            // size depends on the box and not on QRCodeScale.
            pic_pay_img_code.Image = image;
            pic_pay_img_code.SizeMode = PictureBoxSizeMode.StretchImage;

            //再次提交时停止上一个订单的查询
            if (timer_onlinePayment != null) timer_onlinePayment.Dispose();
            // Disposing the previous timer before creating the next one keeps at most one order
            // being polled. The new timer is stored in timer_onlinePayment so the next submit can
            // dispose it.
            System.Windows.Forms.Timer timer = timer_onlinePayment = new System.Windows.Forms.Timer();
            // Every 3000 ms the tick handler asks the web service about the current Pay_order_no,
            // on the UI thread.
            timer.Interval = 3000;
            timer.Tick += new EventHandler(Timer_onlinePayment_Tick);
            timer.Enabled = true;
            timer.Start();
        }

        /// <summary>
        /// Holds the single payment-polling timer. It is set by btn_submitPayment_Click and is null
        /// until the first submit.
        /// </summary>
        System.Windows.Forms.Timer timer_onlinePayment;

        /// <summary>
        /// While is_order_payment returns false nothing changes. On the first true it moves to step
        /// three, clears userInfo.ThreadIsRunning, and stops and disposes the timer that raised the
        /// event, so polling ends after one success.
        /// </summary>
        private void Timer_onlinePayment_Tick(object sender, EventArgs e)
        {
            // Pay_order_no and the company label are read at tick time, so if the label text
            // changes after submitting, the new text is what gets queried.
            if (!myWebService.is_order_payment(Pay_order_no, lbl_Pay_CompanyName.Text))
            {
                return;
            }
            tbc_onlinePayment.SelectedTab = payment_step3;
            userInfo.ThreadIsRunning = false;

            (sender as System.Windows.Forms.Timer).Enabled = false;
            (sender as System.Windows.Forms.Timer).Dispose();
        }

        /// <summary>
        /// Rebuilds the content of whichever tab became selected. Every visit reloads from the web
        /// service, resets paging to page 1 and discards what the previous visit built.
        /// </summary>
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region  //服务中心
            if (this.MainTabControl.SelectedTab == this.service)
            {
                // The loop runs backward because disposing a control removes it from Controls,
                // which would make a forward loop skip the next item. The prefix also matches the
                // hidden _id and _title labels, so those are removed too.
                for (int k = this.panel_servicecentre.Controls.Count - 1; k >= 0; k--)//清除上次加载的项目
                    if (this.panel_servicecentre.Controls[k].Name.StartsWith("servicecentre_category")) this.panel_servicecentre.Controls[k].Dispose();
                DataTable dt_category = myWebService.get_category_list("servicecentre", 0);

                int i = 0;//索引
                int j = 0;//宽度
                int h = 0;//高度
                int p = 50;//填充大小左边
                int st = 30;//填充大小高度
                foreach (DataRow row in dt_category.Rows)
                {
                    // j and h only place the hidden labels, whose positions never show. The
                    // visible grid position comes from i alone.
                    if (i % 3 == 0)
                    {
                        j = 0;
                        if (i > 0) { h = h + 150; }
                    }
                    else if (i % 4 == 1)
                    {
                        j = j + 287;

                    }
                    else if (i % 4 == 2)
                    {
                        j = j + 287;
                    }
                    else if (i % 4 == 3)
                    {
                        j = j + 287;
                    }
                    PictureBox pic_category = new PictureBox();
                    // The trailing index links the picture to its hidden id and title labels, and
                    // the click handler rewrites this name to find them.
                    pic_category.Name = "servicecentre_category" + i;
                    pic_category.ImageLocation = ("http://portal.example" + row["img_url"].ToString());
                    // Three columns 320 px apart and rows 150 px apart, offset by 30 and 55 px.
                    // For i = 4, column 4 % 3 = 1 gives x = 350, and row floor(4 / 3) = 1 gives y
                    // = 205.
                    pic_category.Location = new System.Drawing.Point(i % 3 * (290 + 30) + 30, Decimal.ToInt32(Math.Floor(i / 3M) * 150) + 24 + 31);
                    // Equal minimum and maximum sizes pin each tile at 260 x 135, and
                    // ImageLocation makes the box load its picture itself.
                    pic_category.MinimumSize = new System.Drawing.Size(260, 135);
                    pic_category.MaximumSize = new System.Drawing.Size(260, 135);
                    pic_category.BackColor = Color.Transparent;
                    pic_category.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic_category.Click += new System.EventHandler(this.servicecentre_category_PictureBox_Click);
                    this.panel_servicecentre.Controls.Add(pic_category);

                    // These invisible labels carry the row's id and title for
                    // servicecentre_category_PictureBox_Click.
                    Label lbl_category_id = new Label();
                    lbl_category_id.Name = "servicecentre_category_id" + i.ToString();
                    lbl_category_id.Text = row["id"].ToString();
                    lbl_category_id.Location = new System.Drawing.Point(j + p, h + st);
                    lbl_category_id.Visible = false;
                    this.panel_servicecentre.Controls.Add(lbl_category_id);

                    Label lbl_category_title = new Label();
                    lbl_category_title.Name = "servicecentre_category_title" + i.ToString();
                    lbl_category_title.Text = row["title"].ToString();
                    lbl_category_title.Location = new System.Drawing.Point(j + p, h + st);
                    lbl_category_title.Visible = false;
                    this.panel_servicecentre.Controls.Add(lbl_category_title);

                    i = i + 1;
                }
            }
            #endregion

            #region //产品中心
            else if (this.MainTabControl.SelectedTab == this.products)
            {
                // Same backward removal as the service tab. The prefix also catches the
                // product_centerid labels.
                for (int k = this.panel_product_center.Controls.Count - 1; k >= 0; k--)//清除上次加载的项目
                    if (this.panel_product_center.Controls[k].Name.StartsWith("product_center")) this.panel_product_center.Controls[k].Dispose();
                this.lbl_apply_product_id.Text = "";//产品中心申请状态
                this.pic_product_center_back.Visible = false;
                int productTotalCount = 0;
                // Only page 1 is requested, at most 16 articles, in sort_id then newest add_time
                // order.
                DataTable dt_category = myWebService.get_article_list("product_center", 0, 16, 1, "", "sort_id asc,add_time desc", out productTotalCount);

                int i = 0;//索引
                int j = 0;//宽度
                int h = 0;//高度
                int p = 50;//填充大小左边
                int st = 30;//填充大小高度
                foreach (DataRow row in dt_category.Rows)
                {

                    if (i % 4 == 0)
                    {
                        j = 0;
                        if (i > 0) { h = h + 110; }
                    }
                    else if (i % 4 == 1)
                    {
                        j = j + 280;
                    }
                    else if (i % 4 == 2)
                    {
                        j = j + 280;
                    }
                    else if (i % 4 == 3)
                    {
                        j = j + 280;
                    }

                    PictureBox pic_category = new PictureBox();
                    pic_category.Name = "product_center" + i;
                    pic_category.ImageLocation = ("http://portal.example" + row["img_url"].ToString());
                    // Three columns 315 px apart and rows 110 px apart. For i = 5, x = 2 * 315 +
                    // 30 = 660 and y = 1 * 110 + 55 = 165.
                    pic_category.Location = new System.Drawing.Point(i % 3 * (265 + 50) + 30, Decimal.ToInt32(Math.Floor(i / 3M) * 110) + 24 + 31);
                    pic_category.MinimumSize = new System.Drawing.Size(270, 100);
                    pic_category.MaximumSize = new System.Drawing.Size(270, 100);
                    pic_category.BackColor = Color.Transparent;
                    pic_category.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic_category.Click += new System.EventHandler(this.product_center_PictureBox_Click);
                    this.panel_product_center.Controls.Add(pic_category);

                    Label lbl_category_id = new Label();
                    // The id label is named product_centerid plus the same index that follows
                    // product_center in the picture's name.
                    lbl_category_id.Name = "product_centerid" + i.ToString();
                    lbl_category_id.Text = row["id"].ToString();
                    lbl_category_id.Location = new System.Drawing.Point(j + p, h + st);
                    lbl_category_id.Visible = false;
                    this.panel_product_center.Controls.Add(lbl_category_id);
                    i = i + 1;
                }
            }
            #endregion

            #region//公告栏
            else if (this.MainTabControl.SelectedTab == this.notice_list)
            {

                // The list replaces any article left open in webBrowsernews, and paging restarts
                // at page 1.
                this.dgvnewlist.Visible = true;
                this.webBrowsernews.Visible = false;


                this.dgvnewlist.AutoGenerateColumns = false;
                this.dgvnewlist.RowHeadersVisible = false;
                news_totalcount = 0;
                news_pageindex = 1;
                this.pic_go_newlist.Visible = false;
                this.pic_new_goback_home.Visible = false;
                // news_totalcount is filled by the out parameter and then drives the pager drawn
                // by pageinfo.
                this.dgvnewlist.DataSource = myWebService.get_article_list(category: "News", typeId: 0, pagesize: news_pagesize, pageindex: news_pageindex, strwhere: "", sort: "sort_id asc,add_time desc", totalcount: out news_totalcount);
                pageinfo(news_totalcount, news_pagesize, news_pageindex);


            }
            #endregion

            #region
            else if (this.MainTabControl.SelectedTab == this.online_payment)//在线缴费
            {
                // Every visit restarts the payment flow at step one, using the company name and
                // tax number from userInfo regardless of what was shown before.
                tbc_onlinePayment.SelectedTab = payment_step1;
                String text_old = userInfo.Nsrmc;
                lbl_Pay_CompanyName.Text = text_old;
                txt_Pay_CompanyName.Text = userInfo.Nsrmc;
                lbl_Pay_TaxNumber.Text = userInfo.Nsrsbh;
                lbl_Pay_CompanyName.Text = text_old;

                //得到缴费金额
                DataTable table = myWebService.GetUserInfoByTaxNo(userInfo.Nsrsbh).Tables[1];

                // The amount is the first row's Amount in Tables[1], rounded to two places; for
                // example, 1200.456 becomes 1200.46. An empty table leaves the previous text in
                // place.
                if (table != null)
                {
                    // Any exception from reading the row is swallowed, leaving lbl_Pay_Amount
                    // unchanged. btn_submitPayment_Click still rejects it later if it is not
                    // positive.
                    try
                    {
                        if (table.Rows.Count > 0)
                        {
                            lbl_Pay_Amount.Text = Math.Round(Utils.StrToDecimal(table.Rows[0]["Amount"].ToString(), 0), 2).ToString(); ;
                        }
                    }
                    catch { }
                }

            }
            #endregion

            #region 我的发票
            else if (this.MainTabControl.SelectedTab == this.my_ticket)
            {
                //添加列表头，绑定数据表；
                this.dgvmyinvoicelist.AutoGenerateColumns = false;
                this.dgvmyinvoicelist.RowHeadersVisible = false;
                // Clearing DataSource empties the invoice grid on every visit to this tab.
                this.dgvmyinvoicelist.DataSource = null;
            }
            #endregion

            #region//企业金融
            else if (this.MainTabControl.SelectedTab == this.qiyejinrong)
            {
                // Backward removal again. The prefix also matches the enterprise_financeid labels.
                for (int k = this.panel_enterprise_finance.Controls.Count - 1; k >= 0; k--)//清除上次加载的项目
                    if (this.panel_enterprise_finance.Controls[k].Name.StartsWith("enterprise_finance")) this.panel_enterprise_finance.Controls[k].Dispose();
                this.lbl_pply_enterprise_finance_id.Text = "";//企业金融申请状态
                this.pic_enterprise_finance_back.Visible = false;
                int financeTotalCount = 0;
                // Only page 1 is requested, at most 8 articles.
                DataTable dt_category = myWebService.get_article_list("enterprise_finance", 0, 8, 1, "", "sort_id asc,add_time desc", out financeTotalCount);

                int i = 0;//索引
                int j = 0;//宽度
                int h = 0;//高度
                int p = 50;//填充大小左边
                int st = 30;//填充大小高度
                foreach (DataRow row in dt_category.Rows)
                {

                    if (i % 4 == 0)
                    {
                        j = 0;
                        if (i > 0) { h = h + 200; }
                    }
                    else if (i % 4 == 1)
                    {
                        j = j + 293;
                    }
                    else if (i % 4 == 2)
                    {
                        j = j + 293;
                    }
                    else if (i % 4 == 3)
                    {
                        j = j + 293;
                    }

                    PictureBox pic_category = new PictureBox();
                    pic_category.Name = "enterprise_finance" + i;
                    pic_category.ImageLocation = ("http://portal.example" + row["img_url"].ToString());
                    // Four columns 240 px apart and rows 160 px apart, offset by 20 and 55 px. For
                    // i = 6, x = 2 * 240 + 20 = 500 and y = 1 * 160 + 55 = 215, so 8 articles fill
                    // two rows.
                    pic_category.Location = new System.Drawing.Point(i % 4 * (240 + 0) + 20, Decimal.ToInt32(Math.Floor(i / 4M) * 160) + 24 + 31);
                    pic_category.Size = new System.Drawing.Size(200, 135);
                    pic_category.BackColor = Color.Transparent;
                    pic_category.Cursor = System.Windows.Forms.Cursors.Hand;
                    pic_category.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic_category.Click += new System.EventHandler(this.enterprise_finance_PictureBox_Click);
                    this.panel_enterprise_finance.Controls.Add(pic_category);

                    Label lbl_category_id = new Label();
                    lbl_category_id.Name = "enterprise_financeid" + i.ToString();
                    lbl_category_id.Text = row["id"].ToString();
                    lbl_category_id.Location = new System.Drawing.Point(j + p, h + st);
                    lbl_category_id.Visible = false;
                    this.panel_enterprise_finance.Controls.Add(lbl_category_id);
                    i = i + 1;
                }
            }
            #endregion

            #region 上传还原
            else if (this.MainTabControl.SelectedTab == this.tabreduction)
            {
                // Opens on the local-restore sub-tab and reloads the first page of backups.
                this.tabManReduction.SelectedTab = this.Local_Restore;
                this.lbl_pply_enterprise_finance_id.Text = "";//企业金融申请状态
                this.Dvg_Backup_list.AutoGenerateColumns = false;
                this.Dvg_Backup_list.RowHeadersVisible = false;
                this.reduction_totalcount = 0;
                this.reduction_pageindex = 1;

                // The filter is SQL text. Quotes in the tax number and name are doubled and null
                // becomes empty, so each value stays inside its quoted literal. Only backuptype 1
                // rows are listed, highest id first.
                this.Dvg_Backup_list.DataSource = myWebService.get_Backups_list(pagesize: reduction_pagesize, pageindex: (reduction_pageindex), strwhere: " backuptype=1 and  companytax='" + (userInfo.Nsrsbh ?? "").Replace("'", "''") + "' and companyname='" + (userInfo.Nsrmc ?? "").Replace("'", "''") + "'", sort: "id desc", totalcount: out reduction_totalcount);
                this.reduction_pageinfo(reduction_totalcount, reduction_pagesize, reduction_pageindex);
            }
            #endregion
            else if (MainTabControl.SelectedTab == notify)
            {
                // Focus moves to label37 before the list is rebuilt; the item click handlers do
                // the same when opening an article.
                this.label37.Focus();
                webB_notify.Visible = false;
                notify_totalcount = 0;
                notify_pageindex = 1;
                this.pic_notify_list_back.Visible = false;
                this.pic_notify_show_back.Visible = false;
                // Starts again at page 1, with the list shown and the article browser hidden.
                laoding_notify_list();

            }
        }

        /// <summary>
        /// Clears and redraws the notification rows for notify_pageindex, then rebuilds the pager
        /// from the notify_totalcount the service returns. Callers set notify_pageindex before
        /// calling.
        /// </summary>
        private void laoding_notify_list()
        {
            dgv_notify_list.Visible = true;
            pic_read_news.Visible = true;
            while (dgv_notify_list.Controls.Count > 0) dgv_notify_list.Controls[0].Dispose();
            // The old rows are removed just above by always disposing index 0, because each
            // Dispose shrinks the collection. Rows are fetched for the company name in
            // userInfo.Nsrmc, unread first.
            DataTable dt = myWebService.ReadArticleList("message_notify", 0, notify_pagesize, notify_pageindex, "", userInfo.Nsrmc, "isread asc,sort_id asc,add_time desc", out notify_totalcount);
            // Starts at -23 so the first row, after adding 25, sits at y = 2. Rows then follow
            // every 25 px (2, 27, 52 and so on), with text drawn 10 px lower.
            int i = -23;
            foreach (DataRow row in dt.Rows)
            {
                i = i + 25;
                Label lbl_title = new Label();
                lbl_title.Cursor = Cursors.Hand;
                // An isread of 0, or text StrToInt cannot read, counts as unread: red, indented to
                // x = 28 and 942 wide. Read rows are blue from x = 0 and 971 wide, so both end at
                // the divider at 971.
                if (Utils.StrToInt(row["isread"].ToString(), 0) == 0)
                {
                    // The article id in the name is the only link from a clicked label back to its
                    // article.
                    lbl_title.Name = "dgv_notify_list_title" + row["id"].ToString();
                    lbl_title.Text = row["title"].ToString();
                    lbl_title.Location = new System.Drawing.Point(28, i + 10);
                    lbl_title.Size = new System.Drawing.Size(942, 15);
                    lbl_title.ForeColor = Color.Red;
                    lbl_title.Click += new System.EventHandler(this.dgv_notify_list_title_Click);
                    dgv_notify_list.Controls.Add(lbl_title);
                    Label lbl_time = new Label();
                    lbl_time.Name = "dgv_notify_list_add_time" + row["id"].ToString();
                    lbl_time.Text = row["add_time"].ToString();
                    lbl_time.Location = new System.Drawing.Point(972, i + 10);
                    lbl_time.Size = new System.Drawing.Size(147, 15);
                    lbl_time.ForeColor = System.Drawing.Color.Red;
                    lbl_time.Click += new System.EventHandler(this.dgv_notify_list_add_time_Click);
                    dgv_notify_list.Controls.Add(lbl_time);
                }
                else
                {
                    lbl_title.Name = "dgv_notify_list_title" + row["id"].ToString();
                    lbl_title.Text = row["title"].ToString();
                    lbl_title.Location = new System.Drawing.Point(0, i + 10);
                    lbl_title.Size = new System.Drawing.Size(971, 15);
                    lbl_title.ForeColor = Color.Blue;
                    lbl_title.Click += new System.EventHandler(this.dgv_notify_list_title_Click);
                    dgv_notify_list.Controls.Add(lbl_title);
                    Label lbl_time = new Label();
                    lbl_time.Name = "dgv_notify_list_add_time" + row["id"].ToString();
                    lbl_time.Text = row["add_time"].ToString();
                    lbl_time.Location = new System.Drawing.Point(972, i + 10);
                    lbl_time.Size = new System.Drawing.Size(147, 15);
                    lbl_time.ForeColor = System.Drawing.Color.Blue;
                    lbl_time.Click += new System.EventHandler(this.dgv_notify_list_add_time_Click);
                    dgv_notify_list.Controls.Add(lbl_time);

                }

                // A column divider at x = 971 spans the row's 25 px, and a bottom rule sits at the
                // row's lower edge.
                PictureBox pic_Vertical_line = new PictureBox();
                pic_Vertical_line.Image = global::EVLALIO.GalviVan.Properties.Resources.list_Vertical_line;
                pic_Vertical_line.Location = new System.Drawing.Point(971, i);
                pic_Vertical_line.Size = new System.Drawing.Size(1, 25);
                pic_Vertical_line.SizeMode = PictureBoxSizeMode.StretchImage;
                dgv_notify_list.Controls.Add(pic_Vertical_line);

                PictureBox pic_bottom_line = new PictureBox();
                pic_bottom_line.Image = global::EVLALIO.GalviVan.Properties.Resources.list_bottom_line;
                pic_bottom_line.Location = new System.Drawing.Point(0, i + 25);
                pic_bottom_line.Size = new System.Drawing.Size(1500, 1);
                pic_bottom_line.SizeMode = PictureBoxSizeMode.StretchImage;
                dgv_notify_list.Controls.Add(pic_bottom_line);


            }
            // The pager is rebuilt after every load, using the count just returned.
            page_notify_info(notify_totalcount, notify_pagesize, notify_pageindex);
        }

        /// <summary>
        /// Draws the pager into panel_notify_page: previous, page 1, a window of middle pages
        /// around pageindex, ellipses where pages are skipped, the last page and next. Clicking a
        /// number reads its page from a hidden label with the matching suffix.
        /// </summary>
        public void page_notify_info(int totalcount, int pagesize, int pageindex)
        {
            while (this.panel_notify_page.Controls.Count > 0) this.panel_notify_page.Controls[0].Dispose();
            // Hidden for an empty result or a zero page size, which also keeps the division below
            // from dividing by zero.
            if (totalcount < 1 || pagesize < 1)
            {
                this.panel_notify_page.Visible = false;
                return;
            }
            // Integer division counts full pages, and the remainder check below rounds up. With 25
            // records at 10 per page, 25 / 10 = 2 with remainder 5, giving 3 pages. Fewer records
            // than one page give 0 and hide the pager.
            int pagetotal = totalcount / pagesize;
            if (pagetotal < 1)
            {
                this.panel_notify_page.Visible = false;
                return;
            }
            if (totalcount % pagesize > 0)
            {
                pagetotal++;
            }
            if (pagetotal <= 1)
            {
                this.panel_notify_page.Visible = false;
                return;
            }



            int pagePoint_left = 35;
            int pagePoint_top = 10;

            Label lbl_count = new Label();
            lbl_count.Name = "notify_page_count";
            lbl_count.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top + 10);
            lbl_count.MinimumSize = new System.Drawing.Size(200, 25);
            lbl_count.MaximumSize = new System.Drawing.Size(200, 25);
            lbl_count.Text = "共" + totalcount + "记录";
            this.panel_notify_page.Controls.Add(lbl_count);
            // The count label gets 400 px of room, so the buttons start at x = 445.
            pagePoint_left = pagePoint_left + 400 + 10;

            Button firstBtn = new Button();
            firstBtn.Name = "notify_firstBtn";
            firstBtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            firstBtn.MinimumSize = new System.Drawing.Size(30, 30);
            firstBtn.MaximumSize = new System.Drawing.Size(30, 30);
            firstBtn.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.btn_left;
            // This left-arrow button steps back one page. It only gets a handler when an earlier
            // page exists; otherwise it is drawn but does nothing.
            if (pageindex > 1)
            {
                firstBtn.Click += new EventHandler(this.notify_firstBtn_Click);
            }
            this.panel_notify_page.Controls.Add(firstBtn);
            pagePoint_left = pagePoint_left + 40;

            // Page 1 always has its own button. It is highlighted and unclickable when it is the
            // current page.
            Button btn1 = new Button();
            btn1.Name = "notify_page_btn1";
            btn1.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            btn1.MinimumSize = new System.Drawing.Size(30, 30);
            btn1.MaximumSize = new System.Drawing.Size(30, 30);
            btn1.FlatStyle = FlatStyle.Flat;
            btn1.ForeColor = Color.FromArgb(0, 0, 0);
            btn1.Text = "1";

            btn1.FlatAppearance.BorderColor = Color.FromArgb(220, 220, 220);
            if (pageindex != 1)
            {
                btn1.Click += new EventHandler(this.notify_page_Click);
                btn1.BackColor = Color.FromArgb(255, 255, 255);
            }
            else if (pageindex == 1)
            {
                btn1.BackColor = Color.FromArgb(2, 171, 255);
                btn1.FlatAppearance.BorderSize = 0;
            }
            this.panel_notify_page.Controls.Add(btn1);



            // Hidden label notify_page_lbl1 holds the page number notify_page_Click reads for
            // btn1. It shares btn1's position and is never shown.
            Label lbl1 = new Label();
            lbl1.Name = "notify_page_lbl1";
            lbl1.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            lbl1.MinimumSize = new System.Drawing.Size(50, 25);
            lbl1.MaximumSize = new System.Drawing.Size(50, 25);
            lbl1.Text = "1";
            lbl1.Visible = false;
            this.panel_notify_page.Controls.Add(lbl1);


            // The middle window is centred on pageindex using news_centSize. With news_centSize 5
            // and pageindex 7, start = 7 - 2 = 5 and last = 7 + 5 - 3 = 9, so pages 5 to 9 are
            // drawn.
            int start_center = pageindex - news_centSize / 2;

            // Near the start the window begins at 2, because page 1 already has its own button.
            if (pageindex < news_centSize)
            {
                start_center = 2;
            }

            int lastNum = pageindex + news_centSize - (news_centSize / 2 + 1);
            // Clamped to one below the last page, which gets its own button after the loop.
            if (lastNum >= pagetotal)
            {
                lastNum = pagetotal - 1;
            }



            // This is the complement of the condition that set start_center to 2, so a left
            // ellipsis appears once the window no longer starts at 2.
            if (pageindex >= news_centSize)
            {
                // This slot advances 60 px instead of 40 to fit the 50 px wide ellipsis button.
                pagePoint_left = pagePoint_left + 50 + 10;

                Button btn_left_center = new Button();
                btn_left_center.Name = "notify_page_begin_center_lab";
                btn_left_center.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
                btn_left_center.MinimumSize = new System.Drawing.Size(50, 25);
                btn_left_center.MaximumSize = new System.Drawing.Size(50, 25);
                btn_left_center.Text = "...";
                this.panel_notify_page.Controls.Add(btn_left_center);
            }

            for (int i = start_center; i <= lastNum; i++)
            {


                // The current page is highlighted, has no handler and is named
                // notify_page_index_lab, so it has no paired hidden label.
                if (i == pageindex)
                {
                    pagePoint_left = pagePoint_left + 40;

                    Button cenbtn = new Button();
                    cenbtn.Name = "notify_page_index_lab";
                    cenbtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
                    cenbtn.MinimumSize = new System.Drawing.Size(30, 30);
                    cenbtn.MaximumSize = new System.Drawing.Size(30, 30);
                    cenbtn.FlatStyle = FlatStyle.Flat;
                    cenbtn.BackColor = Color.FromArgb(2, 171, 255);
                    cenbtn.FlatAppearance.BorderSize = 0;
                    cenbtn.Text = i.ToString();
                    this.panel_notify_page.Controls.Add(cenbtn);
                }
                else
                {
                    pagePoint_left = pagePoint_left + 40;

                    Button cenbtn = new Button();
                    // The suffix i pairs this button with hidden label notify_page_lbl plus i,
                    // which notify_page_Click reads.
                    cenbtn.Name = "notify_page_btn" + i.ToString();
                    cenbtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
                    cenbtn.MinimumSize = new System.Drawing.Size(30, 30);
                    cenbtn.MaximumSize = new System.Drawing.Size(30, 30);
                    cenbtn.FlatStyle = FlatStyle.Flat;
                    cenbtn.ForeColor = Color.FromArgb(0, 0, 0);
                    cenbtn.FlatAppearance.BorderColor = Color.FromArgb(220, 220, 220);
                    cenbtn.Text = i.ToString();
                    cenbtn.Click += new EventHandler(this.notify_page_Click);
                    this.panel_notify_page.Controls.Add(cenbtn);

                    Label cenLbl = new Label();
                    cenLbl.Name = "notify_page_lbl" + i.ToString();
                    cenLbl.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
                    cenLbl.MinimumSize = new System.Drawing.Size(50, 25);
                    cenLbl.MaximumSize = new System.Drawing.Size(50, 25);
                    cenLbl.Text = i.ToString();
                    cenLbl.Visible = false;
                    this.panel_notify_page.Controls.Add(cenLbl);
                }
            }
            // A right ellipsis is drawn when more pages remain after pageindex than the window's
            // right half. With news_centSize 5, pageindex 7 and 20 pages, 13 > 3, so it is shown.
            if ((pagetotal - pageindex) > (news_centSize - news_centSize / 2))
            {
                pagePoint_left = pagePoint_left + 40;

                Label lbl_right_center = new Label();
                lbl_right_center.Name = "notify_page_end_center_lab";
                lbl_right_center.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
                lbl_right_center.MinimumSize = new System.Drawing.Size(50, 25);
                lbl_right_center.MaximumSize = new System.Drawing.Size(50, 25);
                lbl_right_center.Text = "...";
                this.panel_notify_page.Controls.Add(lbl_right_center);
            }

            pagePoint_left = pagePoint_left + 40;

            Button lastBtn = new Button();
            // The last page reuses the notify_page_btn prefix, so notify_page_Click handles it
            // like any middle page.
            lastBtn.Name = "notify_page_btn" + pagetotal;
            lastBtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            lastBtn.MinimumSize = new System.Drawing.Size(30, 30);
            lastBtn.MaximumSize = new System.Drawing.Size(30, 30);
            lastBtn.FlatStyle = FlatStyle.Flat;
            lastBtn.ForeColor = Color.FromArgb(0, 0, 0);
            lastBtn.FlatAppearance.BorderColor = Color.FromArgb(220, 220, 220);
            lastBtn.Text = pagetotal.ToString();
            if (pageindex != pagetotal)
            {
                lastBtn.Click += new EventHandler(this.notify_page_Click);

            }
            else if (pageindex == pagetotal)
            {
                lastBtn.BackColor = Color.FromArgb(2, 171, 255);
                lastBtn.FlatAppearance.BorderSize = 0;
            }
            this.panel_notify_page.Controls.Add(lastBtn);

            Label lbllastBtn = new Label();
            lbllastBtn.Name = "notify_page_lbl" + pagetotal;
            lbllastBtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            lbllastBtn.MinimumSize = new System.Drawing.Size(50, 25);
            lbllastBtn.MaximumSize = new System.Drawing.Size(50, 25);
            lbllastBtn.Text = pagetotal.ToString();
            lbllastBtn.Visible = false;
            this.panel_notify_page.Controls.Add(lbllastBtn);

            pagePoint_left = pagePoint_left + 40;

            Button endBtn = new Button();
            endBtn.Name = "notify_last_Btn";
            endBtn.Location = new System.Drawing.Point(pagePoint_left, pagePoint_top);
            endBtn.MinimumSize = new System.Drawing.Size(30, 30);
            endBtn.MaximumSize = new System.Drawing.Size(30, 30);
            endBtn.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.btn_right;

            // The right arrow steps forward one page and is wired, and coloured green, only while
            // a later page exists.
            if (pageindex < pagetotal)
            {
                endBtn.Click += new EventHandler(this.notify_lastBtn_Click);
                endBtn.BackColor = Color.Green;
            }
            this.panel_notify_page.Controls.Add(endBtn);
            this.panel_notify_page.Visible = true;
        }

        /// <summary>
        /// Moves back one page and reloads. The handler is attached only when pageindex &gt; 1, so
        /// the index stays at least 1.
        /// </summary>
        private void notify_firstBtn_Click(object sender, EventArgs e)
        {
            webB_notify.Visible = false;
            notify_totalcount = 0;
            notify_pageindex = notify_pageindex - 1;
            laoding_notify_list();
        }

        private void notify_page_Click(object sender, EventArgs e)
        {
            notify_totalcount = 0;
            // Maps notify_page_btnN to notify_page_lblN and reads N from that hidden label. Find
            // takes the first match anywhere in the form, so the label must exist, and unreadable
            // text falls back to page 1.
            string clickid = (sender as Button).Name.Replace("notify_page_btn", "notify_page_lbl");
            Label tmb = (this.Controls.Find(clickid, true)[0]) as Label;
            notify_pageindex = Utils.StrToInt(tmb.Text, 1);
            laoding_notify_list();
        }

        /// <summary>
        /// Moves forward one page; this handler is attached only while a later page exists.
        /// </summary>
        private void notify_lastBtn_Click(object sender, EventArgs e)
        {
            webB_notify.Visible = false;
            notify_totalcount = 0;
            notify_pageindex = notify_pageindex + 1;
            laoding_notify_list();
        }
        //2015-6-25新增
        private void dgv_notify_list_title_Click(object sender, EventArgs e)
        {
            // Strips the prefix to recover the article id, then swaps the list and pager for the
            // browser showing that article, with the list-back picture shown.
            string id = (sender as Label).Name.Replace("dgv_notify_list_title", "");
            MainTabControl.SelectedTab = notify;
            label37.Focus();
            this.dgv_notify_list.Visible = false;
            pic_read_news.Visible = false;
            panel_notify_page.Visible = false;
            this.webB_notify.Visible = true;
            this.pic_notify_list_back.Visible = true;
            this.pic_notify_show_back.Visible = false;
            // The read is recorded under channel 14, the same channel the page URL uses, and only
            // when a company name is known. An unreadable id is sent as 0.
            if (userInfo != null && userInfo.Nsrmc != "")
            {
                myWebService.add_read_article(Utils.StrToInt(id, 0), 14, userInfo.Nsrmc);
            }

            this.webB_notify.Navigate("http://portal.example/galvivan/contentinfo.aspx?channel_id=14&article_id=" + id);
        }

        /// <summary>
        /// Same steps as the title click, for labels whose name starts with dgv_notify_list_red.
        /// </summary>
        private void dgv_notify_list_red_Click(object sender, EventArgs e)
        {
            string id = (sender as Label).Name.Replace("dgv_notify_list_red", "");
            MainTabControl.SelectedTab = notify;
            label37.Focus();
            this.dgv_notify_list.Visible = false;
            pic_read_news.Visible = false;
            panel_notify_page.Visible = false;
            this.webB_notify.Visible = true;
            this.pic_notify_list_back.Visible = true;
            this.pic_notify_show_back.Visible = false;
            if (userInfo != null && userInfo.Nsrmc != "")
            {
                myWebService.add_read_article(Utils.StrToInt(id, 0), 14, userInfo.Nsrmc);
            }

            this.webB_notify.Navigate("http://portal.example/galvivan/contentinfo.aspx?channel_id=14&article_id=" + id);
        }
        /// <summary>
        /// Clicking a row's time opens the same article as clicking its title; the id comes from
        /// the dgv_notify_list_add_time prefix.
        /// </summary>
        private void dgv_notify_list_add_time_Click(object sender, EventArgs e)
        {
            string id = (sender as Label).Name.Replace("dgv_notify_list_add_time", "");
            MainTabControl.SelectedTab = notify;
            label37.Focus();
            this.dgv_notify_list.Visible = false;
            pic_read_news.Visible = false;
            panel_notify_page.Visible = false;
            this.webB_notify.Visible = true;
            this.pic_notify_list_back.Visible = true;
            this.pic_notify_show_back.Visible = false;
            if (userInfo != null && userInfo.Nsrmc != "")
            {
                myWebService.add_read_article(Utils.StrToInt(id, 0), 14, userInfo.Nsrmc);
            }

            this.webB_notify.Navigate("http://portal.example/galvivan/contentinfo.aspx?channel_id=14&article_id=" + id);
        }

        /// <summary>
        /// Opens newpage for the clicked service-centre tile. Its index suffix locates the hidden
        /// id and title labels, which set servicecentre_category and the breadcrumb, and the page
        /// index is reset to 1 before loading_enterprise runs.
        /// </summary>
        private void servicecentre_category_PictureBox_Click(object sender, EventArgs e)//图片点击
        {
            this.MainTabControl.SelectedTab = this.newpage;
            // servicecentre_category3 becomes servicecentre_category_id3 and
            // servicecentre_category_title3. Replace only hits the leading prefix, because the
            // rest of the name is digits.
            string idlbl = (sender as PictureBox).Name.Replace("servicecentre_category", "servicecentre_category_id");
            string titlelbl = (sender as PictureBox).Name.Replace("servicecentre_category", "servicecentre_category_title");

            Label tmb = (this.Controls.Find(idlbl, true)[0]) as Label;
            Label tmbtitle = (this.Controls.Find(titlelbl, true)[0]) as Label;
            // An unreadable id becomes category 0.
            this.servicecentre_category = Utils.StrToInt(tmb.Text, 0);
            servicecentre_category_title = tmbtitle.Text;
            this.label38.Text = "当前位置：首页》财税服务》" + servicecentre_category_title;
            servicecentre_pageindex = 1;
            this.loading_enterprise();
        }
    }
}
