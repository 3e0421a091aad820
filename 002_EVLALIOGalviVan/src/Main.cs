/*
 * Code-behind state and a few behaviours for the application's main window, which switches between
 * tab pages of one TabControl. Field initializers run before the constructor body, so the web
 * service client, registry reader and user object exist before InitializeComponent creates the
 * controls. The home news list is built at runtime: each article becomes a visible title label
 * plus a hidden label holding its id, with matching names. A shared click handler uses those names
 * to find the id and show the article in a browser. notify_show does the same for notices and
 * records the read against the user's Nsrmc first. The remaining fields hold paging counters,
 * timers and online-payment data, starting at their declared defaults.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Ionic.Zip;
using System.Runtime.InteropServices;
using Returnmsg;
using FunctionDll;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Reg;
using EVLALIO.GalviVan.Model;
using CCWin;
using CefSharp;
using CefSharp.WinForms;
using System.Drawing.Text;
using EVLALIO.GalviVan.ApiService;
using ThoughtWorks.QRCode.Codec;
namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        #region 引用对象
        FunDLL funDLL = new FunDLL();
        /// <summary>
        /// Obtained once, when Main is constructed, from the static WebService.GetWebService
        /// member. Both InitializationNews_old (article list) and notify_show (read tracking) call
        /// through this single instance, and any exception thrown while getting it surfaces from
        /// the Main constructor.
        /// </summary>
        webservice myWebService = WebService.GetWebService;

        /// <summary>
        /// The path begins with a backslash, so Windows resolves it against the root of the current
        /// drive rather than the application folder. The input is marshalled as an ANSI string
        /// pointer. For the output, the caller must give the StringBuilder enough Capacity before
        /// the call, because the native side writes into a buffer of that size.
        /// </summary>
        [DllImport(@"\SkpFycWork\SkpFycWork.dll")]
        private static extern void OperateDisk([In, MarshalAs(UnmanagedType.LPStr)] String sInputInfo, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder sOutputInfo);

        /// <summary>
        /// Unlike the import above, this names a bare DLL file. It is found through the normal
        /// Windows DLL search order, and its int result is passed straight back to the caller.
        /// </summary>
        [DllImport("BW8StarterDll.dll")]
        internal static extern int StartBW8Client();


        //注册表对象
        GetRegeditInfo gri = new GetRegeditInfo();

        /// <summary>
        /// 登陆信息对象
        /// </summary>
        Model.User userInfo = new Model.User();

        /// <summary>
        /// 发送信息
        /// </summary>
        SKPReturnMessage skpMsg = new SKPReturnMessage();

        /// <summary>
        /// 线程池
        /// </summary>
        List<Thread> threadList = new List<Thread>();

        JsonReceiveMsg jrm = new JsonReceiveMsg();

        #endregion

        /// <summary>
        /// 下载模块
        /// </summary>
        private update_skpkl myProcessBar;

        //进度控件
        private IncreaseHandle myIncrease;

        //分页信息
        int news_totalcount;

        string Pay_order_no = "";
        /// <summary>
        /// 每页显示数量
        /// </summary>
        int news_pagesize = 10;
        /// <summary>
        /// 当前页
        /// </summary>
        int news_pageindex = 1;
        /// <summary>
        /// 展示页码数
        /// </summary>
        int news_centSize = 8;

        //分页信息
        int notify_totalcount;
        /// <summary>
        /// 每页显示数量
        /// </summary>
        int notify_pagesize = 10;
        /// <summary>
        /// 当前页
        /// </summary>
        int notify_pageindex = 1;
        /// <summary>
        /// 展示页码数
        /// </summary>
        int notify_centSize = 8;

        /// <summary>
        /// 移动坐标点
        /// </summary>
        int ycount = -20;
        /// <summary>
        /// Starts at -20, the same value as ycount above. Neither has a bound in this code, so
        /// whatever steps them decides where they reset.
        /// </summary>
        int notify_page_count = -20;

        //分页信息
        int reduction_totalcount;
        /// <summary>
        /// 每页显示数量
        /// </summary>
        int reduction_pagesize = 10;
        /// <summary>
        /// 当前页
        /// </summary>
        int reduction_pageindex = 1;
        /// <summary>
        /// 展示页码数
        /// </summary>
        int reduction_centSize = 8;
        /// <summary>
        /// 移动坐标点
        /// </summary>
        int reduction_count = -20;


        /// <summary>
        /// 判断企业用户状态数据类型
        /// </summary>
        int manager_id;
        int manager_shop_id;

        /// <summary>
        /// 窗体位置
        /// </summary>
        Point windownPoint;

        /// <summary>
        /// 是否是云端操作
        /// </summary>
        int is_reduction_yunduan = 1;

        /// <summary>
        /// 系统更新状态标志
        /// </summary>
        int UpdateStateCode;

        /// <summary>
        /// 轮播图索引
        /// </summary>
        int banner_index;

        /// <summary>
        /// Starts as an empty table with no columns. banner_index defaults to 0, so it points at
        /// the first row only once rows exist; indexing Rows with it on an empty table throws.
        /// </summary>
        DataTable dt_banner = new DataTable();

        //企业金融服务
        int servicecentre_category;
        //企业金融服务
        int servicecentre_article_id;

        /// <summary>
        /// 企业金融服务分类标题
        /// </summary>
        string servicecentre_category_title = string.Empty;
        //企业金融服务
        int servicecentre_pagesize = 5;
        //企业金融服务
        int servicecentre_pageindex = 1;
        //企业金融服务
        int servicecentre_centSize = 8;
        //是否显示企业信息
        bool isShowEnterpriseInfoPopup = false;

        /// <summary>
        /// These flags use the bool default of false unless set here, countDown starts at 0 and
        /// strMobile starts empty. Each keeps that value until form code assigns it.
        /// </summary>
        bool IsVisibleServiceExpDate = false;

        bool isPayPlatformService;

        bool isSendMsg;

        int countDown;

        string strMobile = "";

        //付费类型
        int reduction_type = 1;

        /// <summary>
        /// Held as the string "0", not a number, so comparisons against it are string comparisons.
        /// </summary>
        string unreadnewsid = "0";
        bool isshownot = true;



        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly. A new Timer is disabled, with a 100 ms Interval, until code sets Interval and
        /// starts it.
        /// </summary>
        System.Windows.Forms.Timer timer_notice = new System.Windows.Forms.Timer();

        /// <summary>
        /// Starts empty. Each Image holds unmanaged GDI+ resources until it is disposed, and
        /// removing it from the list does not free them.
        /// </summary>
        List<Image> imageList = new List<Image>();

        /// <summary>
        /// A separate timer from timer_notice, so the two can run at different intervals and be
        /// started or stopped independently.
        /// </summary>
        System.Windows.Forms.Timer timer_banner = new System.Windows.Forms.Timer();

        /// <summary>
        /// By the time this body runs, every field initializer above has already run. The panels,
        /// grids and browsers used by the other methods exist only after InitializeComponent
        /// returns, so nothing may touch them before then.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }


        #region 变量

        //最大传递文件大小
        private int MaxRequestLenght = 31457280;
        /// <summary>
        /// MaxRequestLenght is 30 × 1,048,576 = 31,457,280 bytes (30 MiB). This field and
        /// FpxxByCode are each 10 × 1,048,576 = 10,485,760 bytes (10 MiB). All three are plain
        /// ints, well within int range.
        /// </summary>
        private int NotFp026QueryLenght = 10485760;
        private int FpxxByCode = 10485760;

        //默认口令卡开票密码
        private string skpkl = "88888888";
        private string keypwd = "KEY_PASSWORD_PLACEHOLDER";


        //设备口令剩余验证次数
        private string syNumber = "";

        //批量税款缴款票种数据
        private DataTable dtItems = new DataTable();

        #endregion

        #region 在线缴款变量和在线服务变量
        /// <summary>
        /// Starts with no tables. Whatever fills it decides the table names and columns that the
        /// payment pages read.
        /// </summary>
        DataSet Online_Payment_CompanyInfo_DataSet = new DataSet();

        /// <summary>
        /// Keys are unique strings. Dictionary.Add throws on a duplicate key, while the indexer
        /// overwrites the existing value.
        /// </summary>
        Dictionary<string, DateTime> dicItems_OldUser = new Dictionary<string, DateTime>();

        /// <summary>
        /// Amounts are kept as decimal, which stores base-10 money values such as 0.1 exactly,
        /// unlike double. The keys follow the same uniqueness rule as the date dictionary above.
        /// </summary>
        Dictionary<string, decimal> dicItems_amount_OldUser = new Dictionary<string, decimal>();
        #endregion

        /// <summary>
        /// 加载首页新闻列表
        /// </summary>
        private void InitializationNews_old()
        {
            // Receives the total count the service reports through its out parameter. The rows
            // actually drawn come from the returned table.
            int count = 0;
            // Asks the service for the "News" channel, sorted by sort_id ascending and then newest
            // add_time first. The row order in dt is therefore the top-to-bottom order of the
            // labels.
            DataTable dt = myWebService.get_article_list("News", 0, 15, 1, "", "sort_id asc,add_time desc", out count);
            // Incremented before use, so names run index_news1, index_news2, and so on.
            // index_news_Click depends on that suffix.
            int i = 0;
            // Seeded so that the first +25 gives yc = 2 and a label at y = 12. The second row gets
            // yc = 27 and y = 37, so rows sit 25 px apart with 15 px-high labels.
            int yc = -23;
            foreach (DataRow dr in dt.Rows)
            {
                yc = yc + 25;
                i++;
                // New labels are appended without clearing panel_index_news first, so a second
                // call adds another set of controls with the same names.
                Label la_news = new Label();

                la_news.Name = "index_news" + i.ToString();
                // A DBNull title converts to an empty string here, so a missing title gives a
                // blank label rather than an exception.
                string new_title = dr["title"].ToString();
                // Titles up to 25 characters are kept whole. Longer ones become the first 22
                // characters plus "...", which is again 25: a 30-character title yields 22 + 3 =
                // 25. Substring(0, 22) cannot go out of range because Length is known to exceed
                // 25.
                if (new_title.Length > 25)
                {
                    new_title = new_title.Substring(0, 22) + "...";
                }
                la_news.Text = new_title;

                la_news.Location = new System.Drawing.Point(0, yc + 10);
                // Setting the minimum and maximum size to the same value pins every label at 310 ×
                // 15, so text wider than that is clipped instead of growing the label.
                la_news.MinimumSize = new System.Drawing.Size(310, 15);
                la_news.MaximumSize = new System.Drawing.Size(310, 15);
                la_news.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
                // One handler serves every title label. It tells rows apart only through the
                // sender's Name, so the name scheme and the hidden id labels must stay in step.
                la_news.Click += new System.EventHandler(index_news_Click);
                panel_index_news.Controls.Add(la_news);

                Label la_news_id = new Label();


                // Built by inserting "_id" into the title label's name, e.g. index_news3 gives
                // index_news_id3. index_news_Click derives exactly this name with Replace.
                la_news_id.Name = "index_news_id" + i.ToString();

                la_news_id.Text = dr["id"].ToString();

                la_news_id.Location = new System.Drawing.Point(0, yc + 10);
                // Hidden, so it never shows; it only carries the article id as text at the same
                // position as its title label.
                la_news_id.Visible = false;
                panel_index_news.Controls.Add(la_news_id);



                panel_index_news.Controls.Add(la_news);
            }
        }

        /// <summary>
        /// The body is empty, so calling it leaves panel_index_news unchanged. The populated news
        /// list comes only from InitializationNews_old.
        /// </summary>
        private void InitializationNews()
        {

        }

        /// <summary>
        /// Converts the clicked label's name into its id label's name, e.g. index_news7 becomes
        /// index_news_id7. The token appears once in each name, so Replace changes only that part.
        /// </summary>
        private void index_news_Click(object sender, EventArgs e)
        {
            string id = ((Label)sender).Name.Replace("index_news", "index_news_id");

            // Find with true searches nested containers. It matches names whole and ignoring case,
            // so index_news_id1 cannot match index_news_id12. If no match exists, as before
            // InitializationNews_old has run, [0] throws IndexOutOfRangeException.
            Label la = this.Controls.Find(id, true)[0] as Label;
            // Switches to the news page in detail mode: the grid and its pager are hidden and the
            // browser is shown. pic_new_goback_home replaces pic_go_newlist as the visible back
            // button.
            MainTabControl.SelectedTab = notice_list;
            dgvnewlist.Visible = false;
            panel_new_page.Visible = false;
            webBrowsernews.Visible = true;
            pic_go_newlist.Visible = false;
            pic_new_goback_home.Visible = true;
            // The id label's text is appended unescaped to the query string, so it must already be
            // a plain article id.
            webBrowsernews.Navigate("http://www.taxpartner-portal.example/galvivan/contentinfo.aspx?channel_id=9&article_id=" + la.Text.ToString());
        }


        /// <summary>
        /// 显示通知详情
        /// </summary>
        /// <param name="channel_id"></param>
        /// <param name="article_id"></param>
        public void notify_show(int channel_id, int article_id)
        {
            // Selecting the notify tab comes first, so the visibility changes below apply to
            // controls on the page now being shown.
            MainTabControl.SelectedTab = notify;
            // Puts keyboard focus on label37 after the page switch.
            label37.Focus();

            // Hides the list panel, its read button and its pager, then shows the browser.
            // pic_notify_show_back replaces pic_notify_list_back as the visible back button,
            // mirroring index_news_Click.
            dgv_notify_list.Visible = false;
            pic_read_news.Visible = false;

            panel_notify_page.Visible = false;
            webB_notify.Visible = true;
            pic_notify_list_back.Visible = false;
            pic_notify_show_back.Visible = true;
            // userInfo starts as a new User, so it is non-null unless reassigned. A null Nsrmc
            // still passes this test, because null != "" is true; only an empty Nsrmc skips
            // recording the read.
            if (userInfo != null && userInfo.Nsrmc != "")
            {
                // Runs before Navigate, so an exception from this service call stops the notice
                // page from loading.
                myWebService.add_read_article(article_id, channel_id, userInfo.Nsrmc);
            }
            // Both ids are ints and convert to decimal digits, so the query string needs no
            // escaping here.
            webB_notify.Navigate("http://www.taxpartner-portal.example/galvivan/contentinfo.aspx?channel_id=" + channel_id + "&article_id=" + article_id);

        }

        #region 控件

        /// <summary>
        /// Container for components that need disposal along with the form, such as timer3 below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel area_top_menu;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox btn_min;
        private System.Windows.Forms.PictureBox btn_close;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox btn_home;
        private System.Windows.Forms.PictureBox btn_product;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.Label lba_ver;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.Panel panelclicknum;
        /// <summary>
        /// The single page switcher. index_news_Click and notify_show change the view only by
        /// setting its SelectedTab, so every page declared below is one of its tabs or nested
        /// inside one.
        /// </summary>
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage home_old;
        private System.Windows.Forms.TabPage online_tax;
        private System.Windows.Forms.Panel panel_recommended_application;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_onlinetax;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TabPage service;
        private System.Windows.Forms.Panel panel_servicecentre;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage products;
        private System.Windows.Forms.Panel panel_product_center;
        private System.Windows.Forms.Label lbl_apply_product_id;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.PictureBox pic_product_center_back;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// The page index_news_Click selects. It holds both dgvnewlist and webBrowsernews, and only
        /// one of them is visible at a time.
        /// </summary>
        private System.Windows.Forms.TabPage notice_list;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel_new_page;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.DataGridView dgvnewlist;
        /// <summary>
        /// A WinForms WebBrowser, the control index_news_Click navigates to the article page. It is
        /// distinct from the CefSharp browser namespace imported above.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowsernews;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage online_payment;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.TabControl tbc_onlinePayment;
        private System.Windows.Forms.TabPage payment_step1;
        private System.Windows.Forms.TextBox txt_Pay_CompanyName;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lbl_Pay_TaxNumber;
        private System.Windows.Forms.Label lbl_Pay_Amount;
        private System.Windows.Forms.Label lbl_Pay_CompanyName;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.PictureBox btn_submitPayment;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.TabPage payment_step2;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.PictureBox pic_pay_img_code;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.TabPage payment_step3;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TabPage my_ticket;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.TextBox txtSaveTextBox;
        private System.Windows.Forms.PictureBox pic_invoice_download;
        private System.Windows.Forms.PictureBox pic_invoice_seach;
        private System.Windows.Forms.Label lbl_invoices_link;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DataGridView dgvmyinvoicelist;
        private System.Windows.Forms.Panel panel55;
        private System.Windows.Forms.PictureBox pic_invoice_back;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TabPage intelligent_code;
        private System.Windows.Forms.TabPage mange_payment;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel13;
        /// <summary>
        /// Radio buttons that share a parent panel are mutually exclusive, so at most one of these
        /// two payment choices is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rdo_pay_zfb;
        private System.Windows.Forms.RadioButton rdo_pay_wx;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox pic_man_pay_img_code;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txt_mange_pwd;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_mange_user_name;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_man_pay_amount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_man_pay_address;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_man_pay_tax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_man_pay_tel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_man_pay_CompanyName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_man_pay_remark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// A third WinForms timer, held in the components container rather than created in code
        /// like timer_notice and timer_banner.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.TabPage qiyejinrong;
        private System.Windows.Forms.Panel panel_enterprise_finance;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lbl_pply_enterprise_finance_id;
        /// <summary>
        /// This button and pic_new_goback_home are shown one at a time by index_news_Click, which
        /// picks the back target for the detail view.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_go_newlist;
        private System.Windows.Forms.PictureBox pic_new_goback_home;
        private System.Windows.Forms.TabPage tabreduction;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TabControl tabManReduction;
        private System.Windows.Forms.TabPage Local_Restore;
        private System.Windows.Forms.TabPage Cloud_end_reduction;
        private System.Windows.Forms.DataGridView Dvg_Backup_list;
        private System.Windows.Forms.DataGridView Dvg_Backup_yunduan_list;
        /// <summary>
        /// Unlike dataGridViewLinkColumn1 near the end of this list, this one really is a link
        /// column, so its cells render as clickable links.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.TabPage newpage;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel_enterprise;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel_reduction_pagelist;
        private System.Windows.Forms.TabPage services_detail;
        private System.Windows.Forms.WebBrowser webBrowser_servicecentre;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.PictureBox pic_enterprise_back;
        private System.Windows.Forms.PictureBox pic_servicecentre_back;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel panel_enterprise_page;
        private System.Windows.Forms.Button btn_LocalRestore;
        private System.Windows.Forms.Button btn_CloudRestore;
        private System.Windows.Forms.PictureBox pic_enterprise_finance_back;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.PictureBox pictureBox19;
        /// <summary>
        /// The page notify_show selects. It holds the list panel, its pager and the webB_notify
        /// browser.
        /// </summary>
        private System.Windows.Forms.TabPage notify;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Panel panel_notify_page;
        /// <summary>
        /// Despite the dgv prefix this is a Panel, not a DataGridView. notify_show only toggles its
        /// visibility.
        /// </summary>
        private System.Windows.Forms.Panel dgv_notify_list;
        private System.Windows.Forms.WebBrowser webB_notify;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.PictureBox pic_read_notify;
        /// <summary>
        /// This button and pic_notify_show_back are swapped by notify_show, so exactly one is
        /// visible once a notice is open.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_notify_list_back;
        private System.Windows.Forms.PictureBox pic_notify_show_back;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pic_read_news;
        private System.Windows.Forms.TabPage home;
        private System.Windows.Forms.Panel pnl_banner;
        private System.Windows.Forms.TabPage member_center;
        private System.Windows.Forms.Panel panel47;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Panel pnl_service_list;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.TextBox txt_qq;
        private System.Windows.Forms.Panel panel56;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.Panel panel61;
        private System.Windows.Forms.TextBox txt_mobile;
        private System.Windows.Forms.Panel panel62;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Button btn_sendMsg;
        private System.Windows.Forms.PictureBox btn_Recovery;
        private System.Windows.Forms.Panel panel_invoice;
        private System.Windows.Forms.PictureBox btn_QueryInvoice;
        private System.Windows.Forms.PictureBox btn_submit;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label lbl_ExpDate;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label lbl_Amount;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label lbl_level;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label lbl_Swjg;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label lbl_Ph;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lbl_CompanyTaxNo;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label lbl_CompanyName;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel panel64;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label lbl_info;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.Panel pnl_productList;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.TabPage oldUser_OnlinePayment_setup1;
        private System.Windows.Forms.TabPage oldUser_OnlinePayment_setup2;
        private System.Windows.Forms.TabPage oldUser_OnlinePayment_setup3;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.TextBox txt_olduser_payment;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.Label lbl_OldUser_TaxNo;
        private System.Windows.Forms.Label lbl_OldUser_CompanyName;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel pnl_olduser_productList;
        private System.Windows.Forms.Panel pnl_olduser_serviceItems;
        private System.Windows.Forms.Label lbl_OldUser_Amount;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.PictureBox btn_OldUser_ZhiFu;
        private System.Windows.Forms.Panel panel67;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.PictureBox img_olduser_erweima;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox btn_OldUser_success;
        private System.Windows.Forms.Panel panel68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TabPage Apply_Member;
        private System.Windows.Forms.Panel panel69;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TabControl tbc_MemberApply;
        private System.Windows.Forms.TabPage apply_steup1;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox btn_ApplyMember_payment;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label lbl_ApplyMember_EndDate;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label lbl_ApplyMember_Amount;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label lbl_ApplyMember_TaxNo;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label lbl_ApplyMember_CompayName;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.TabPage apply_steup2;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox img_ApplyMember_erweima;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.PictureBox pictureBox51;
        private System.Windows.Forms.TabPage apply_steup3;
        private System.Windows.Forms.PictureBox btn_ApplyMember_Success;
        private System.Windows.Forms.PictureBox pictureBox53;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.PictureBox pictureBox56;
        private System.Windows.Forms.PictureBox pictureBox59;
        private System.Windows.Forms.PictureBox img_ApplyMember;
        /// <summary>
        /// Buttons from the CCWin skin library imported at the top, not standard WinForms buttons.
        /// </summary>
        private CCWin.SkinControl.SkinButton btn_OldUser_Payment;
        private CCWin.SkinControl.SkinButton btn_NewUser_Payment;
        private System.Windows.Forms.Panel panel63;
        private System.Windows.Forms.TextBox txt_OldUser_Remark;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn companyname;
        private System.Windows.Forms.DataGridViewTextBoxColumn companytax;
        private System.Windows.Forms.DataGridViewTextBoxColumn back_file_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// A button column in the backup grid, so each row renders a clickable button cell next to
        /// its file name columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn huanyuan;
        private System.Windows.Forms.Panel pnl_erweima;
        private System.Windows.Forms.PictureBox img_erweima;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox btn_fenxiang;
        private System.Windows.Forms.PictureBox btn_weixin;
        private System.Windows.Forms.PictureBox btn_qq;
        private System.Windows.Forms.Label lbl_ZiXun_TiShi;
        private System.Windows.Forms.PictureBox teturn_home;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Label lbl_ServiceAddress;
        private System.Windows.Forms.Label lbl_ServiceTel;
        private System.Windows.Forms.Label lbl_ServiceUrl;
        private System.Windows.Forms.Label lbl_ServiceCompany;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox btn_onlinePayment;
        private System.Windows.Forms.Label lbl_compayTaxNo;
        private System.Windows.Forms.Label lbl_compayName;
        private System.Windows.Forms.Label btn_memberCenter;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox img_gongzhonghao;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel pnl_RecommendApplication;
        private System.Windows.Forms.Panel pnl_application;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox60;
        private System.Windows.Forms.PictureBox pictureBox61;
        private System.Windows.Forms.PictureBox pictureBox62;
        private System.Windows.Forms.PictureBox pictureBox63;
        private System.Windows.Forms.Panel pnl_TaxArea;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnl_serviceContent;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.PictureBox btn_novice_guide;
        private System.Windows.Forms.PictureBox imgbtn_baiWangYun;
        private System.Windows.Forms.Panel pnl_kaipiao_old;
        private System.Windows.Forms.PictureBox btn_loginKpSystem;
        private System.Windows.Forms.PictureBox btn_FocusKp;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label lbl_UnreadMessages_Number;
        private System.Windows.Forms.Panel pnl_content;
        private System.Windows.Forms.Label lbl_notice;
        private System.Windows.Forms.PictureBox btn_menu_about;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TabPage aboutUs;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.WebBrowser wb_about;
        /// <summary>
        /// Checkbox column at the head of the invoice grid. The columns after it are plain text
        /// columns for the invoice row fields.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn key;
        private System.Windows.Forms.DataGridViewTextBoxColumn KPRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMF_MC;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMF_NSRSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSF_MC;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSF_NSRSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FP_DM;
        private System.Windows.Forms.DataGridViewTextBoxColumn FP_HM;
        private System.Windows.Forms.DataGridViewTextBoxColumn JSHJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ORDER_NUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn PDF_KEY;
        private System.Windows.Forms.Panel pl_home;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel_invoice1;
        private System.Windows.Forms.Label lbl_TermOfValidity;
        private System.Windows.Forms.Label lbl_UserAmount;
        private System.Windows.Forms.Label lbl_Userlevel;
        private System.Windows.Forms.Label lbl_Taxation;
        private System.Windows.Forms.Label lbl_PlateNumber;
        private System.Windows.Forms.Label lbl_TaxNumber;
        private System.Windows.Forms.Label lbl_CompanyName_old;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pic_index_img;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox btn_onlinePayment_old;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// The panel InitializationNews_old fills with title labels and hidden id labels.
        /// index_news_Click finds the id labels through the form's recursive Controls.Find, not
        /// through this panel directly.
        /// </summary>
        private System.Windows.Forms.Panel panel_index_news;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.PictureBox ImgNoticeMore;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn index;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// Declared as a text box column despite its name, so its cells show plain text rather than
        /// links.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn add_time;

        #endregion
    }
}
