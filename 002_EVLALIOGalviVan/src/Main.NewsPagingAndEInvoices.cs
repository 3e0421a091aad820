/*
 * Builds the numbered pager for the news list and runs the e-invoice screens of the main form.
 * Invoices are fetched from a remote service for the taxpayer's tax number, the wrapped JSON reply
 * is parsed into invoice rows for dgvmyinvoicelist, and a chosen invoice's PDF is downloaded with
 * a signed, Base64-encoded request. The file also lays out the product-center tiles, fills the
 * online-payment item list from a web-service DataSet, and sends several picture-box clicks to
 * tabs, dialogs or outside pages. Shared state lives in form controls: dgvmyinvoicelist_CellClick
 * checks one row and writes its target path into txtSaveTextBox, which the download handlers then
 * read. Each product tile's picture is paired with a hidden id label through the number at the end
 * of its name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CSkin;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.Model;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.Common;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        /// <summary>
        /// 分页 
        /// </summary>
        /// <param name="totalcount">总记录数</param>
        /// <param name="pagesize">每页记录</param>
        /// <param name="pageindex">当前页</param>
        public void pageinfo(int totalcount, int pagesize, int pageindex)
        {
            // The pager is rebuilt from scratch on every call, so the old buttons are removed
            // first; otherwise the new ones would stack on top of them.
            panel_new_page.Controls.Clear();
            // A zero or negative count or page size means there is nothing to page. This guard
            // also keeps the division and modulo below from dividing by zero.
            if (totalcount < 1 || pagesize < 1)
            {
                panel_new_page.Visible = false;
                return;
            }
            // Integer division rounds down. For example, 7 records at 10 per page gives 0 here,
            // which hides the panel at once, the same result as a single page.
            int newtotalpage = totalcount / pagesize;//总页数
            if (newtotalpage < 1)
            {
                panel_new_page.Visible = false;
                return;
            }
            // Rounds the page count up for a partial last page. For example, 95 records at 10 per
            // page gives 9, plus 1 for the 5 leftover records, so 10 pages.
            if (totalcount % pagesize > 0)
            {
                newtotalpage = newtotalpage + 1;
            }
            // With only one page there is nothing to navigate, so the pager stays hidden.
            if (newtotalpage <= 1)
            {
                panel_new_page.Visible = false;
                return;
            }

            // location_xoo is the running left edge. Each control moves it by its own width plus a
            // 10-pixel gap, so the controls sit in one row in the order they are added.
            int location_xoo = 0;
            Label new_page_count = new Label();
            new_page_count.Name = "new_page_count";
            new_page_count.Location = new Point(location_xoo, 5);
            new_page_count.MinimumSize = new Size(200, 25);
            new_page_count.MaximumSize = new Size(200, 25);
            new_page_count.Text = "共" + totalcount + "记录";
            panel_new_page.Controls.Add(new_page_count);

            location_xoo = location_xoo + 200 + 10;
            Button new_firstBtnn = new Button();
            new_firstBtnn.Name = "new_firstBtn";
            new_firstBtnn.Location = new Point(location_xoo, 0);
            new_firstBtnn.MinimumSize = new Size(70, 25);
            new_firstBtnn.MaximumSize = new Size(70, 25);
            new_firstBtnn.Text = "«上一页";
            // On page 1 the previous button is still shown, but it gets no click handler and no
            // green colour, so it is inert.
            if (pageindex > 1)
            {
                new_firstBtnn.Click += new_firstBtn_Click;
                new_firstBtnn.BackColor = Color.Green;
            }
            panel_new_page.Controls.Add(new_firstBtnn);

            location_xoo = location_xoo + 70 + 10;
            Button new_page_btn1 = new Button();
            new_page_btn1.Name = "new_page_btn1";
            new_page_btn1.Location = new Point(location_xoo, 0);
            new_page_btn1.MinimumSize = new Size(50, 25);
            new_page_btn1.MaximumSize = new Size(50, 25);
            new_page_btn1.Text = "1";
            // Page 1 is always shown as the first numbered button. It is clickable only when it is
            // not the current page.
            if (pageindex != 1)
            {
                new_page_btn1.Click += new_page_Click;
                new_page_btn1.BackColor = Color.Green;
            }
            panel_new_page.Controls.Add(new_page_btn1);
            // Every clickable page button gets a hidden label named new_page_lblN at the same
            // position, with the same number as its text.
            Label new_page_lbl1 = new Label();
            new_page_lbl1.Name = "new_page_lbl1";
            new_page_lbl1.Location = new Point(location_xoo, 0);
            new_page_lbl1.MinimumSize = new Size(50, 25);
            new_page_lbl1.MaximumSize = new Size(50, 25);
            new_page_lbl1.Text = "1";
            new_page_lbl1.Visible = false;
            panel_new_page.Controls.Add(new_page_lbl1);

            // x1 and x2 bound the window of middle page numbers around the current page. For
            // example, if news_centSize were 5 and pageindex 6, x1 = 6 - 2 = 4 and x2 = 6 + 5 - 3
            // = 8, so pages 4 to 8 are shown.
            int x1 = pageindex - (news_centSize / 2);
            // Near the start, the window begins right after page 1. For example, with a size of 5
            // and pageindex 2, x1 would be 0, but it is reset to 2 so page 1 is not shown twice.
            if (pageindex < news_centSize)
            {
                x1 = 2;
            }
            int x2 = pageindex + news_centSize - (news_centSize / 2 + 1);
            // The window stops before the last page, because the last page gets its own button
            // after the loop.
            if (x2 >= newtotalpage)
            {
                x2 = newtotalpage - 1;
            }
            // A leading ellipsis is added only once the window no longer starts at page 2. It is a
            // plain button with no handler.
            if (pageindex >= news_centSize)
            {
                location_xoo = location_xoo + 50 + 10;
                Button pagebegincenterlab = new Button();
                pagebegincenterlab.Name = "pagebegincenterlab";
                pagebegincenterlab.Location = new Point(location_xoo, 0);
                pagebegincenterlab.MinimumSize = new Size(50, 25);
                pagebegincenterlab.MaximumSize = new Size(50, 25);
                pagebegincenterlab.Text = "...";
                panel_new_page.Controls.Add(pagebegincenterlab);
            }

            // If x1 is greater than x2, for example with only two pages (x1 = 2, x2 = 1), the loop
            // does not run and only pages 1 and the last are shown.
            for (int limit = x1; limit <= x2; limit++)
            {
                // The current page is drawn as a button with no handler and no colour, so clicking
                // it does nothing.
                if (limit == pageindex)
                {
                    location_xoo = location_xoo + 50 + 10;
                    Button pageindexlab = new Button();
                    pageindexlab.Name = "pageindexlab";
                    pageindexlab.Location = new Point(location_xoo, 0);
                    pageindexlab.MinimumSize = new Size(50, 25);
                    pageindexlab.MaximumSize = new Size(50, 25);
                    pageindexlab.Text = limit.ToString();
                    panel_new_page.Controls.Add(pageindexlab);
                }
                else
                {
                    location_xoo = location_xoo + 50 + 10;
                    Button new_page_btnit = new Button();
                    new_page_btnit.Name = "new_page_btn" + limit.ToString();
                    new_page_btnit.Location = new Point(location_xoo, 0);
                    new_page_btnit.MinimumSize = new Size(50, 25);
                    new_page_btnit.MaximumSize = new Size(50, 25);
                    new_page_btnit.Text = limit.ToString();
                    new_page_btnit.Click += new_page_Click;
                    new_page_btnit.BackColor = Color.Green;
                    panel_new_page.Controls.Add(new_page_btnit);
                    Label new_page_lblit = new Label();
                    new_page_lblit.Name = "new_page_lbl" + limit.ToString();
                    new_page_lblit.Location = new Point(location_xoo, 0);
                    new_page_lblit.MinimumSize = new Size(50, 25);
                    new_page_lblit.MaximumSize = new Size(50, 25);
                    new_page_lblit.Text = limit.ToString();
                    new_page_lblit.Visible = false;
                    panel_new_page.Controls.Add(new_page_lblit);
                }
            }
            
            // A trailing ellipsis appears when more pages remain after the window than half the
            // window size. For example, with 10 pages, a size of 5 and pageindex 6: 10 - 6 = 4 > 5
            // - 2 = 3, so it is shown.
            if ((newtotalpage - pageindex) > (news_centSize - (news_centSize / 2)))
            {
                location_xoo = location_xoo + 50 + 10;
                Label pageendcenterlab = new Label();
                pageendcenterlab.Name = "pageendcenterlab";
                pageendcenterlab.Location = new Point(location_xoo, 0);
                pageendcenterlab.MinimumSize = new Size(50, 25);
                pageendcenterlab.MaximumSize = new Size(50, 25);
                pageendcenterlab.Text = "...";
                panel_new_page.Controls.Add(pageendcenterlab);
            }

            // The last page always gets its own button, named with the page count. It is clickable
            // unless it is the current page.
            location_xoo = location_xoo + 50 + 10;
            Button new_page_btnlast = new Button();
            new_page_btnlast.Name = "new_page_btn" + newtotalpage;
            new_page_btnlast.Location = new Point(location_xoo, 0);
            new_page_btnlast.MinimumSize = new Size(50, 25);
            new_page_btnlast.MaximumSize = new Size(50, 25);
            new_page_btnlast.Text = newtotalpage.ToString();
            if (pageindex != newtotalpage)
            {
                new_page_btnlast.Click += new_page_Click;
                new_page_btnlast.BackColor = Color.Green;
            }
            panel_new_page.Controls.Add(new_page_btnlast);
            Label new_page_lbllast = new Label();
            new_page_lbllast.Name = "new_page_lbl" + newtotalpage.ToString();
            new_page_lbllast.Location = new Point(location_xoo, 0);
            new_page_lbllast.MinimumSize = new Size(50, 25);
            new_page_lbllast.MaximumSize = new Size(50, 25);
            new_page_lbllast.Text = newtotalpage.ToString();
            new_page_lbllast.Visible = false;
            panel_new_page.Controls.Add(new_page_lbllast);

            // The next button is wired only while pages remain after the current one.
            location_xoo = location_xoo + 50 + 10;
            Button lastBtn = new Button();
            lastBtn.Name = "lastBtn";
            lastBtn.Location = new Point(location_xoo, 0);
            lastBtn.MinimumSize = new Size(70, 25);
            lastBtn.MaximumSize = new Size(70, 25);
            lastBtn.Text = "下一页»";
            if (pageindex < newtotalpage)
            {
                lastBtn.Click += page_lastBtn_Click;
                lastBtn.BackColor = Color.Green;
            }
            panel_new_page.Controls.Add(lastBtn);


            // The panel is made visible only after all controls are added. Every early return
            // above leaves it hidden.
            panel_new_page.Visible = true;
        }

        #region "发票查询列表json字符解析处理方法"

        /// <summary>
        /// Parses a multi-invoice reply by text: it takes the content between the first '[' and the
        /// first ']', and splits the objects at each "},{" by first replacing that with '@'. For
        /// example, "{a},{b},{c}" becomes the pieces "{a", "b" and "c}". The braces each piece lost
        /// are then put back before each piece is deserialized.
        /// </summary>
        private void FpMore(string str)
        {
            try
            {
                string[] JsonArr;
                int jsonario = str.IndexOf("[");
                int jsonarie = str.IndexOf("]");
                var tardtr = str.Substring(jsonario + 1, jsonarie - jsonario - 1);
                JsonArr = tardtr.Replace("},{", "@").Split(new char[] { '@' });

                List<invoice> list = new List<invoice>();
                for (int i = 0; i < JsonArr.Length; i++)
                {
                    if (i == 0)
                    {
                        // The first piece still has its opening brace, so only the closing one is
                        // appended.
                        JObject jo = JsonConvert.DeserializeObject(JsonArr[i] + "}") as JObject;

                        // Splitting KPRQ on a space keeps only the text before the first space, so
                        // a date-and-time value keeps just its date part.
                        var strKPRQ = jo["KPRQ"].ToString().Split(new char[] { ' ' });
                        invoice model = new invoice();
                        model.KPRQ = strKPRQ[0];
                        model.GMF_MC = jo["GMF_MC"].ToString();
                        model.GMF_NSRSBH = jo["GMF_NSRSBH"].ToString();
                        model.XSF_MC = jo["XSF_MC"].ToString();
                        model.XSF_NSRSBH = jo["XSF_NSRSBH"].ToString();
                        model.FP_DM = jo["FP_DM"].ToString();
                        model.FP_HM = jo["FP_HM"].ToString();
                        model.JSHJ = jo["JSHJ"].ToString();
                        model.ORDER_NUM = jo["ORDER_NUM"].ToString();
                        model.PDF_KEY = jo["PDF_KEY"].ToString();

                        list.Add(model);
                    }
                    else if (i > 0 && i < JsonArr.Length - 1)
                    {
                        // Middle pieces lost both braces in the split, so both are restored.
                        JObject jo = JsonConvert.DeserializeObject("{" + JsonArr[i] + "}") as JObject;
                        var strKPRQ = jo["KPRQ"].ToString().Split(new char[] { ' ' });
                        invoice model = new invoice();
                        model.KPRQ = strKPRQ[0];
                        model.GMF_MC = jo["GMF_MC"].ToString();
                        model.GMF_NSRSBH = jo["GMF_NSRSBH"].ToString();
                        model.XSF_MC = jo["XSF_MC"].ToString();
                        model.XSF_NSRSBH = jo["XSF_NSRSBH"].ToString();
                        model.FP_DM = jo["FP_DM"].ToString();
                        model.FP_HM = jo["FP_HM"].ToString();
                        model.JSHJ = jo["JSHJ"].ToString();
                        model.ORDER_NUM = jo["ORDER_NUM"].ToString();
                        model.PDF_KEY = jo["PDF_KEY"].ToString();

                        list.Add(model);
                    }
                    else
                    {
                        // The last piece keeps its closing brace, so only the opening one is
                        // prepended.
                        JObject jo = JsonConvert.DeserializeObject("{" + JsonArr[i]) as JObject;
                        var strKPRQ = jo["KPRQ"].ToString().Split(new char[] { ' ' });
                        invoice model = new invoice();
                        model.KPRQ = strKPRQ[0];
                        model.GMF_MC = jo["GMF_MC"].ToString();
                        model.GMF_NSRSBH = jo["GMF_NSRSBH"].ToString();
                        model.XSF_MC = jo["XSF_MC"].ToString();
                        model.XSF_NSRSBH = jo["XSF_NSRSBH"].ToString();
                        model.FP_DM = jo["FP_DM"].ToString();
                        model.FP_HM = jo["FP_HM"].ToString();
                        model.JSHJ = jo["JSHJ"].ToString();
                        model.ORDER_NUM = jo["ORDER_NUM"].ToString();
                        model.PDF_KEY = jo["PDF_KEY"].ToString();

                        list.Add(model);
                    }
                }
                // The grid uses its designer-defined columns instead of generating one per invoice
                // property.
                dgvmyinvoicelist.AutoGenerateColumns = false;
                dgvmyinvoicelist.RowHeadersVisible = false;
                dgvmyinvoicelist.DataSource = list;
            }
            catch
            {
                // Any parse or lookup failure, such as a missing key giving a null jo[...], goes
                // to the caller unchanged.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Requests the invoice list for the given tax number and returns the raw reply text. The
        /// callback parameter makes the service wrap its JSON in a function call, and
        /// pic_invoice_seach_Click strips that wrapper. The query asks for limit 4 starting at 1.
        /// </summary>
        private string fpcx(string nsrsbh)
        {
            string strUrl = "http://web.hydzfp.com/ei_access/html/listBilling.do?callback=jQuery111104769275253638625_1496376512746&fpdm=&fphm=&nsrsbh=" + nsrsbh + "&start_time=&end_time=&limit=4&start=1";
            using (System.Net.WebClient client = new System.Net.WebClient())
            using (Stream stream = client.OpenRead(strUrl))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                // The whole reply is read as UTF-8. The using blocks dispose the reader, the
                // stream and the client even if reading throws.
                string str;
                str = reader.ReadToEnd();
                return str;
            }
        }

        /// <summary>
        /// The clicked tile is named product_centerN, so its name is turned into product_centeridN
        /// to find the hidden label with that article's id. Controls.Find searches child controls
        /// too, and indexing [0] throws if no such label exists.
        /// </summary>
        private void product_center_PictureBox_Click(object sender, EventArgs e)
        {
            lbl_apply_product_id.Text = "";
            string idname = ((PictureBox)sender).Name.Replace("product_center", "product_centerid");
            Label p_centerid = this.Controls.Find(idname, true)[0] as Label;
            pic_product_center_back.Visible = true;
            // Shows the back button before opening the article details, so the user can return to
            // the tile grid.
            gotoContentDetails("product_center", "13", "产品中心", int.Parse(p_centerid.Text), "");
        }

        private void intelligent_code_Click(object sender, EventArgs e)
        {
        }

        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// A click on a news row opens that article in the embedded browser instead of the list.
        /// </summary>
        private void dgvnewlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // RowIndex is -1 for a header click, which has no data row behind it.
            if (rowIndex == -1)
            {
                return;
            }
            // Column 1 holds the article id that is put into the detail page query string.
            DataGridViewCell cell = dgvnewlist.Rows[rowIndex].Cells[1];
            string titlecell = cell.Value.ToString();
            MainTabControl.SelectedTab = notice_list;
            // The list and its pager are hidden and the browser shown in their place.
            // pic_go_newlist is the way back to the list.
            dgvnewlist.Visible = false;
            panel_new_page.Visible = false;
            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = true;
            pic_new_goback_home.Visible = false;
          
            webBrowsernews.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + cell.Value.ToString());
        }
        
        private void pic_servicecentre_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = home;
        }

        /// <summary>
        /// Rebuilds the product-center tile grid from the article list returned by the web service.
        /// Each row adds a picture tile and a hidden id label.
        /// </summary>
        private void pic_product_center_back_Click(object sender, EventArgs e)
        {
            lbl_apply_product_id.Text = "";
            pic_product_center_back.Visible = false;
            #region 分开了

            int count;
            DataTable artlist = myWebService.get_article_list("product_center", 0, 16, 1, "", "sort_id asc,add_time desc", out count);

            // q counts the tiles laid out so far. x and y are the top-left offsets of the current
            // tile within a grid four tiles wide.
            int q = 0;
            int x = 0;
            int y = 0;
            foreach (DataRow artinfo in artlist.Rows)
            {
                // Every fourth tile starts a new row: x goes back to 0, and y moves down 110
                // pixels except for the very first tile. For example, q = 0 gives (20, 55), q = 1
                // gives (300, 55), and q = 4 gives (20, 165).
                if (q % 4 == 0)
                {
                    x = 0;
                    if (q > 0)
                    {
                        y = y + 110;
                    }
                }
                else if (q % 4 == 1)
                {
                    x = x + 280;
                }
                else if (q % 4 == 2)
                {
                    x = x + 280;
                }
                else if (q % 4 == 3)
                {
                    x = x + 280;
                }
                // q is incremented before the names are built, so tiles and labels are numbered
                // from 1. product_center_PictureBox_Click relies on the picture and its label
                // sharing that same number.
                q++;

                PictureBox bdscreatjbsxzx = new PictureBox();
                bdscreatjbsxzx.Name = "product_center" + q.ToString();
                //加载图片时先加载默认图片放入PictureBox中
                bdscreatjbsxzx.BackgroundImage = EVLALIO.GalviVan.Properties.Resources.bg_img_onlineTax1;
                // ImageLocation loads the picture from the portal path in the row. The background
                // image stays until the picture arrives.
                bdscreatjbsxzx.ImageLocation = "http://www.portal.example" + artinfo["img_url"].ToString();

                bdscreatjbsxzx.Location = new Point(x + 20, y + 55);
                bdscreatjbsxzx.MinimumSize = new System.Drawing.Size(270, 100);
                bdscreatjbsxzx.MaximumSize = new System.Drawing.Size(270, 100);
                bdscreatjbsxzx.BackColor = Color.Transparent;
                bdscreatjbsxzx.SizeMode = PictureBoxSizeMode.StretchImage;
                bdscreatjbsxzx.Click += product_center_PictureBox_Click;
                panel_product_center.Controls.Add(bdscreatjbsxzx);

                // The hidden label carries the article id for the tile with the same number.
                Label bdsidlbl = new Label();
                bdsidlbl.Name = "product_centerid" + q.ToString();
                bdsidlbl.Text = artinfo["id"].ToString();
                bdsidlbl.Location = new Point(x + 50, y + 30);
                bdsidlbl.Visible = false;
                panel_product_center.Controls.Add(bdsidlbl);

            }
            #endregion
        }

        /// <summary>
        /// Opens the trial-application dialog for the product in lbl_apply_product_id. It first
        /// checks that the id is valid and that this taxpayer has not already applied.
        /// </summary>
        private void pic_apply_product_center_Click(object sender, EventArgs e)
        {
            // StrToInt with a default of 0 turns empty or non-numeric text into 0, so a missing
            // product id is caught here.
            if (Utils.StrToInt(lbl_apply_product_id.Text,0)<=0)
            {
                MessageBox.Show("系统异常，请稍后再试！");
                return;
            }
            // 13 is the same value that product_center_PictureBox_Click passes to
            // gotoContentDetails for this channel.
            if (myWebService.is_apply_trial(Utils.StrToInt(lbl_apply_product_id.Text, 0), 13, userInfo.Nsrmc))
            {
                MessageBox.Show("已申请试用！");
                return;
            }
            apply_trial frm = new apply_trial("product_center", Utils.StrToInt(lbl_apply_product_id.Text, 0), userInfo.Nsrmc, userInfo.Nsrsbh, "", "");
            frm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the application form is closed.
            frm.ShowDialog();
        }

        /// <summary>
        /// 输入客户名称，更改客户信息
        /// </summary>
        private void txt_Pay_CompanyName_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke resets the summary labels to the placeholder dashes and removes all
            // payment items before a new lookup. Stale data is never shown if the lookup finds
            // nothing.
            lbl_Pay_CompanyName.Text = "————";
            lbl_Pay_TaxNumber.Text = "————";
            lbl_Pay_Amount.Text = "————";
            pnl_productList.Controls.Clear();
            // The DataSet is expected to hold the customer in table 0, an invoicing contract in
            // table 1 and application contracts in table 2. Only table 0 is checked before tables
            // 1 and 2 are read.
            Online_Payment_CompanyInfo_DataSet = myWebService.GetUserInfoByTaxNo(txt_Pay_CompanyName.Text);
            // When no customer matches, the labels stay as dashes and the item list stays empty.
            if (Online_Payment_CompanyInfo_DataSet.Tables[0].Rows.Count == 0)//如果没有数据，结束方法。
            {
                return;
            }

            lbl_Pay_CompanyName.Text = Online_Payment_CompanyInfo_DataSet.Tables[0].Rows[0]["khName"].ToString();
            lbl_Pay_TaxNumber.Text = Online_Payment_CompanyInfo_DataSet.Tables[0].Rows[0]["khTaxNo"].ToString();
            //如果客户端参数配置平台服务费项目可续费，为其添加要续费的项目
            if (isPayPlatformService)
            {
                addItems(0, "PlatformService", userInfo.platform_service_name, userInfo.platform_service_amount, true, FunctionDll.WebService.GetWebService.GetServerDataTime());
                calculationTotalAmount();
            }
            else
            {
                // When an invoicing contract exists, it takes index 0 and the application items
                // start at index 1. Otherwise they start at 0.
                if (Online_Payment_CompanyInfo_DataSet.Tables[1].Rows.Count != 0)
                {
                    DataRowCollection kaiPiaoDataRow = Online_Payment_CompanyInfo_DataSet.Tables[1].Rows;
                    //为其添加开票服务费
                    addItems(0, "KaiPiao", userInfo.kaipiao_contract_show_name, (decimal)kaiPiaoDataRow[0]["Amount"], false, (DateTime)kaiPiaoDataRow[0]["EndDate"]);
                  
                    loadServiceKaipiaoItems(Online_Payment_CompanyInfo_DataSet.Tables[2], 1);//为其添加应用服务
                    calculationTotalAmount();
                }
                else
                {
                    loadServiceKaipiaoItems(Online_Payment_CompanyInfo_DataSet.Tables[2], 0);//为其添加应用服务
                }
            }
        }

        /// <summary>
        /// 加载应用产品
        /// </summary>
        private void loadServiceKaipiaoItems(DataTable dtSkwContract, int startIndex)
        {
            // Adds one payment item per contract row, at index i + startIndex. Each row's amount
            // column is unboxed as decimal and its date column as DateTime.
            DataRowCollection skwContractDataRow = dtSkwContract.Rows;
            for (int i = 0; i < skwContractDataRow.Count; i++)
            {
                addItems(i + startIndex, skwContractDataRow[i]["UserTable254_2221"].ToString(), skwContractDataRow[i]["ContractName"].ToString(), (decimal)skwContractDataRow[i]["UserTable254_2276"],
                    true, (DateTime)skwContractDataRow[i]["UserTable254_2224"]);
                // The total is recalculated after every added item, so it stays current even
                // though the caller's else branch never recalculates.
                calculationTotalAmount();
            }
        }
        
        /// <summary>
        /// Fetches this taxpayer's e-invoices and binds them to dgvmyinvoicelist. It shows a
        /// message box for a missing tax number, an unreadable reply, an error result or zero
        /// invoices.
        /// </summary>
        private void pic_invoice_seach_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                MsgBox tipfrm = new MsgBox();
                tipfrm.msgStr = "未读到您的开票设备，请稍后再试...";
                tipfrm.ShowDialog(this);
                return;
            }

            dgvmyinvoicelist.AutoGenerateColumns = false;
            dgvmyinvoicelist.RowHeadersVisible = false;
            // The old list is unbound first, so a failed search leaves the grid empty instead of
            // showing earlier results.
            dgvmyinvoicelist.DataSource = null;
            string result = "";

            string msg = fpcx(userInfo.Nsrsbh);

          

            // The lookbehind matches from just after the first '(' up to the next ')', which
            // strips the callback wrapper around the JSON.
            Regex r = new Regex(@"(?<=\()[^\)]+");
            MatchCollection match = r.Matches(msg);
            if(match.Count == 0)
            {
                MsgBox tipfrm = new MsgBox();
                tipfrm.msgStr = "发票查询时错误，请联系服务单位，咨询电话：028-00000000";
                tipfrm.ShowDialog(this);
                return;
            }
            // JsonHelper.GetString reads the named field from the JSON text. A result of "ERROR"
            // is treated as no invoices found.
            result = JsonHelper.GetString(match[0].Value, "result");
            if (result == "ERROR")
            {
                MsgBox tipfrm = new MsgBox();
                tipfrm.msgStr = "暂未查询到您的电子发票，如有疑问请联系服务单位，咨询电话：028-00000000"; 
                tipfrm.ShowDialog(this);
                return;
            }
            // total is read from rows.total. Missing or non-numeric text becomes 0 and is handled
            // like an empty result.
            int total = Utils.StrToInt(JsonHelper.GetString(JsonHelper.GetString(match[0].Value, "rows"), "total"),0);
            if (total == 0)
            {
                MsgBox tipfrm = new MsgBox();
                tipfrm.msgStr = "暂未查询到您的电子发票，如有疑问请联系服务单位，咨询电话：028-00000000"; 
                tipfrm.ShowDialog(this);
                return;
            }
            
            // A single invoice is parsed directly from the text between the brackets; two or more
            // go to FpMore, which splits the array.
            if (total == 1)
            {
                int jsonario = msg.IndexOf("[");
                int jsonarie = msg.IndexOf("]");
                JObject jo = JsonConvert.DeserializeObject(msg.Substring(jsonario + 1, jsonarie - jsonario - 1)) as JObject;
                var strKPRQ = jo["KPRQ"].ToString().Split(new char[] { ' ' });
                List<invoice> list = new List<invoice>();
                invoice model = new invoice();
                model.KPRQ = strKPRQ[0];
                model.GMF_MC = jo["GMF_MC"].ToString();
                model.GMF_NSRSBH = jo["GMF_NSRSBH"].ToString();
                model.XSF_MC = jo["XSF_MC"].ToString();
                model.XSF_NSRSBH = jo["XSF_NSRSBH"].ToString();
                model.FP_DM = jo["FP_DM"].ToString();
                model.FP_HM = jo["FP_HM"].ToString();
                model.JSHJ = jo["JSHJ"].ToString();
                model.ORDER_NUM = jo["ORDER_NUM"].ToString();
                model.PDF_KEY = jo["PDF_KEY"].ToString();

                list.Add(model);
                dgvmyinvoicelist.DataSource = list;
                return;
            }
            FpMore(msg);
        }

        private void pic_invoice_back_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = home;
        }

        /// <summary>
        /// Encoding.Default means the bytes follow the machine's default encoding before Base64
        /// encoding.
        /// </summary>
        private string ToBase64(string str)
        {
            string strs = Convert.ToBase64String(Encoding.Default.GetBytes(str));
            return strs;
        }

        /// <summary>
        /// Downloads the PDF for the encoded request into fName. Any exception, including an empty
        /// or invalid path, is turned into false instead of being thrown.
        /// </summary>
        private static bool DownloadDzfp(string str, string fName)
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                string strUrl = "http://web.hydzfp.com/ei_access/html/downloadMobilePdf.do?data=" + str;
                client.DownloadFile(strUrl, fName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Lets the user pick a folder and downloads each checked invoice's PDF there, named from
        /// column 6.
        /// </summary>
        public void filesave()
        {
            FolderBrowserDialog saveFile = new FolderBrowserDialog();
            if (saveFile.ShowDialog() != DialogResult.OK) return;
            txtSaveTextBox.Text = saveFile.SelectedPath;
            foreach (DataGridViewRow row in dgvmyinvoicelist.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    // The application's own pdf folder is created even though this method saves
                    // into the chosen folder.
                    if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "pdf\\"))
                    {
                        System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "pdf\\");
                    }
                    // Column 5 supplies the tax number, column 6 the file name, column 9 the order
                    // number and column 10 the PDF key sent with the request.
                    var cell2 = (DataGridViewTextBoxCell)row.Cells[5];
                    var cell3 = (DataGridViewTextBoxCell)row.Cells[6];
                    var datat = (DataGridViewTextBoxCell)row.Cells[9];
                    var pdfkey = (DataGridViewTextBoxCell)row.Cells[10];

                    // A file name that is empty or contains characters not allowed in file names,
                    // such as path separators, is rejected before it is joined onto the folder
                    // path.
                    if (!IsPlainFileName(cell3.Value.ToString()))
                    {
                        MessageBox.Show("下载失败！");
                        continue;
                    }

                    long time = GetTimeStamp();
                    PostData postData = new PostData
                    {
                        nsrsbh = cell2.Value.ToString(),
                        order_num = datat.Value.ToString(),
                        time = time,
                    };
                    // ck is the lowercase hex MD5 of tax number, order number and timestamp
                    // followed by a fixed suffix, in that order. The same concatenation order is
                    // used in pic_invoice_download_Click.
                    postData.ck = (MD5Encrypt(cell2.Value.ToString() + datat.Value.ToString() + time.ToString() + "hydzfp.com")).ToLower();

                    // The file path is appended to the text box, which holds the chosen folder.
                    // dgvmyinvoicelist_CellClick keeps a single row checked.
                    txtSaveTextBox.Text = txtSaveTextBox.Text + "\\" + cell3.Value.ToString() + ".pdf";
                    string json = JsonConvert.SerializeObject(postData);
                    // The request is the Base64 of the serialized PostData, followed by the PDF
                    // key and the fixed key=pdf parameter.
                    if (DownloadDzfp(ToBase64(json) + "&pdfkey=" + pdfkey.Value.ToString() + "&key=pdf", txtSaveTextBox.Text))
                    {
                        txtSaveTextBox.Visible = true;
                        MessageBox.Show("下载成功，文件保存在：" + txtSaveTextBox.Text);
                    }
                    else
                    {
                        MessageBox.Show("下载失败！");
                    }

                }
            }


        }


        /// <summary>
        /// Downloads the checked invoice to the path that dgvmyinvoicelist_CellClick put in
        /// txtSaveTextBox. It then shows the file_save dialog with that path.
        /// </summary>
        private void pic_invoice_download_Click(object sender, EventArgs e)
        {
            bool isOk=false;
            // The first pass only checks whether any row is selected, so the user is warned once
            // before any download starts.
            foreach (DataGridViewRow row in dgvmyinvoicelist.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    isOk = true;
                }
            }
            if (!isOk)
            {
                MessageBox.Show("请选择要下载的发票！");
                return;
            }
            foreach (DataGridViewRow row in dgvmyinvoicelist.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    // The pdf folder under the application directory is the target that
                    // dgvmyinvoicelist_CellClick builds the path in. It must exist before
                    // DownloadFile writes there.
                    if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "pdf\\"))
                    {
                        System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "pdf\\");
                    }
                    var cell2 = (DataGridViewTextBoxCell)row.Cells[5];
                    var cell3 = (DataGridViewTextBoxCell)row.Cells[6];
                    var datat = (DataGridViewTextBoxCell)row.Cells[9];
                    var pdfkey = (DataGridViewTextBoxCell)row.Cells[10];

                    long time = GetTimeStamp();
                    PostData postData = new PostData
                    {
                        nsrsbh = cell2.Value.ToString(),
                        order_num = datat.Value.ToString(),
                        time = time,
                        ck = (MD5Encrypt(cell2.Value.ToString() + datat.Value.ToString() + time.ToString() + "hydzfp.com")).ToLower()
                    };
                    string json = JsonConvert.SerializeObject(postData);
                    // If the file name failed IsPlainFileName, the path here is empty.
                    // DownloadFile then throws, DownloadDzfp returns false, and the failure
                    // message is shown.
                    if (DownloadDzfp(ToBase64(json) + "&pdfkey=" + pdfkey.Value.ToString() + "&key=pdf", txtSaveTextBox.Text))
                    {
                        txtSaveTextBox.Visible = true;
                       

                        file_save f = new file_save();
                        f.msgStr = txtSaveTextBox.Text;
                        // The folder shown in the dialog is the saved path with the file name and
                        // .pdf removed.
                        f.strpath = txtSaveTextBox.Text.Replace(cell3.Value.ToString() + ".pdf", "");
                        f.ljxfBtnVisibleState = true;
                        f.Owner = this;
                        f.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("下载失败！");
                    }

                }
            }
        }

        /// <summary>
        /// True only for a non-empty name with none of the characters Path.GetInvalidFileNameChars
        /// reports. Those include the directory separators, so the name cannot point outside its
        /// folder.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC. For example, one second after the epoch gives
        /// 1000.
        /// </summary>
        private static long GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
        }

        /// <summary>
        /// Returns the MD5 digest as 32 uppercase hex characters: BitConverter gives dash-separated
        /// pairs and the dashes are removed. Callers lowercase the result for ck.
        /// </summary>
        public static string MD5Encrypt(string strText)
        {
            // The text is hashed using the machine's default encoding, so non-ASCII input hashes
            // according to that code page.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(strText);
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            return BitConverter.ToString(MD5.ComputeHash(bytes)).Replace("-", "");
        }

        private void dgvmyinvoicelist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows in column 0, the check column, change the selection. Header
            // clicks have RowIndex -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // All rows are unchecked first, so at most one invoice is checked after each
                // click.
                foreach (DataGridViewRow row in dgvmyinvoicelist.Rows)
                {
                    row.Cells[0].Value = 0;
                }
                dgvmyinvoicelist.Rows[e.RowIndex].Cells[0].Value = 1;
                string pdfFolder = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "pdf\\";
                var cell3 = (DataGridViewTextBoxCell)dgvmyinvoicelist.Rows[e.RowIndex].Cells[6];
                string fileName = cell3.Value.ToString();
                //文件路径
                txtSaveTextBox.Text = IsPlainFileName(fileName) ? pdfFolder + fileName + ".pdf" : "";

                // The path box stays hidden until a download succeeds.
                txtSaveTextBox.Visible = false;
            }
        }

        private void lbl_invoices_link_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address opens it in the default browser.
            Process.Start("http://www.hydzfp.com/xzpdf.html");
        }


        #region 合作信息事件处理
        private void pictureBox14_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = my_ticket;
        }
        #endregion

        /// <summary>
        /// 在线还原（会员客户）
        /// </summary>
        private void pictureBox17_Click(object sender, EventArgs e)
        {
            //判断，客户是否存在是否为空
            if (lbl_Userlevel.Text == "————")
            {
                // The placeholder dashes mean the user level has not been read yet, so the user is
                // asked to wait.
                MsgBox msgBox = new MsgBox();
                msgBox.msgStr = "税控盘信息尚未读取完成，请耐心等待！";
                msgBox.ljxfBtnVisibleState = false;
                msgBox.Owner = this;
                msgBox.ShowDialog();
                return;
            }

            // Members go to the restore tab, non-members and unregistered companies get a message,
            // and any other level text does nothing.
            if (lbl_Userlevel.Text == "会员")
            {
                MainTabControl.SelectedTab = tabreduction;
            }else if (lbl_Userlevel.Text == "非会员")
            {
                MsgBox msgBox = new MsgBox();
                msgBox.msgStr = "该功能仅对会员客户开放，欢迎你成为会员并享受会员带来的便利！\r\n客服电话：028-00000000" ;
                msgBox.ljxfBtnVisibleState = false;
                msgBox.Owner = this;
                msgBox.ShowDialog();
            }else if (lbl_Userlevel.Text == "")
            {
                MsgBox msgBox = new MsgBox();
                msgBox.msgStr = "您的企业信息尚未录入系统，请联系客服人员！\r\n客服电话：028-00000000";
                msgBox.ljxfBtnVisibleState = false;
                msgBox.Owner = this;
                msgBox.ShowDialog();
            }
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            // Opens the online tax service page in the default browser.
            Process.Start("https://etax.sichuan.chinatax.gov.cn/");
        }
    }
}
