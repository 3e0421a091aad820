/*
 * Holds the home-page click handlers and the startup sequence of the main window. Main_Load checks
 * that the server answers, then fills banners and panels, checks for updates, rewrites desktop and
 * Start-menu shortcuts, and starts the unread-message timer. The invoicing tiles read userInfo's
 * tax number, contract tables and CountDown to decide whether to launch the local invoicing
 * software or send the user to the online payment tab. A separate operator flow works in order:
 * button1_Click stores manager_id, pictureBox3_Click creates an order and draws its QR code, and
 * timer3 polls that order until it is paid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Model;
using EVLALIO.GalviVan.PopupForm;
using EVLALIO.Common;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        /// <summary>
        /// Invoicing tile: shows a promotion image first, then blocks without a tax number,
        /// launches directly when there are no invoicing contracts, and otherwise checks contact
        /// details and contract expiry before launching.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e)
        {
            try
            {
                // Banner type 4 supplies the promotion image; any failure here is swallowed so the
                // checks below still run.
                DataTable dtBanner = WebService.GetWebService.get_banner_list(4);
                if (dtBanner.Rows.Count != 0)
                {
                    PopupForm.PilotImplementation pilotImplementation = new PilotImplementation();
                    pilotImplementation.PromotionTipsImg = dtBanner.Rows[0]["file_path"].ToString();
                    ((Form)pilotImplementation).ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
            MsgBox msgBox = new MsgBox();
            // Cleared on every click; only pictureBox12_Click sets it, so a later visit to the
            // payment tab from here starts with it false.
            this.isPayPlatformService = false;
            if (string.IsNullOrEmpty(this.userInfo.Nsrsbh))
            {
                msgBox.msgStr = "系统暂未检测到开票设备，请先插入开票设备！咨询电话：028-00000000";
                ((Form)msgBox).ShowDialog((IWin32Window)this);
                msgBox.MsgType = 0;
            }
            else
            {
                // A user with no invoicing contract skips the contact and expiry checks entirely
                // and goes straight to the software.
                if (this.userInfo.dtKpContract == null || this.userInfo.dtKpContract.Rows.Count == 0)
                {
                    this.openKaiPiaoSystem();
                }
                else
                {
                    DataSet crmPersonInfo = this.myWebService.GetCrmPersonInfo(this.userInfo.UserId);
                    // Any of the three empty cases sends the user to the member center to fill in
                    // contact details instead of launching.
                    if (crmPersonInfo == null || crmPersonInfo.Tables[0] == null || crmPersonInfo.Tables[0].Rows.Count == 0)
                    {
                        msgBox.msgStr = "系统中尚无您的联系方式，为了更方便、更高效的为您服务，请完善开票人员信息！";
                        msgBox.MsgType = 0;
                        ((Form)msgBox).ShowDialog((IWin32Window)this);
                        this.MainTabControl.SelectedTab = this.member_center;
                        this.loadMemberCenterInfo();
                        this.txt_Name.Focus();
                    }
                    else
                    {
                        // CountDown of zero or less means the invoicing contract has expired; the
                        // dialog has no skip option and the user always lands on payment step 1.
                        if (this.userInfo.CountDown <= 0)
                        {
                            msgBox.msgStr = "您的【" + this.userInfo.kaipiao_contract_show_name + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：028-00000000";
                            msgBox.MsgType = 2;
                            ((Form)msgBox).ShowDialog((IWin32Window)this);
                            this.MainTabControl.SelectedTab = this.online_payment;
                            this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                            this.tbc_onlinePayment.SelectedTab = this.payment_step1;
                        }
                        else
                        {
                            // 1 to 30 days left, inclusive at 30, offers a skip; only
                            // DialogResult.OK redirects to payment, any other result falls through
                            // to the per-contract checks.
                            if (this.userInfo.CountDown > 0 && this.userInfo.CountDown <= 30)
                            {
                                msgBox.msgStr = "您的【" + this.userInfo.kaipiao_contract_show_name + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：028-00000000";
                                msgBox.MsgType = 2;
                                msgBox.IsShowSkip = true;
                                if (((Form)msgBox).ShowDialog((IWin32Window)this) == DialogResult.OK)
                                {
                                    this.MainTabControl.SelectedTab = this.online_payment;
                                    this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                                    this.tbc_onlinePayment.SelectedTab = this.payment_step1;
                                    return;
                                }
                            }
                            // Each row of dtSkwContract gets the same expiry test; the first
                            // expired row, or the first near-expiry row the user confirms, ends
                            // the method without launching.
                            foreach (DataRow dataRow in (InternalDataCollectionBase)this.userInfo.dtSkwContract.Rows)
                            {
                                // Server time is fetched again for every row rather than once
                                // before the loop.
                                DateTime serverDataTime = WebService.GetWebService.GetServerDataTime();
                                // The server time is also passed as the conversion's second
                                // argument; if the conversion returns it, the difference is 0 days
                                // and the row counts as expired.
                                DateTime date2 = Utils.ObjectToDateTime(dataRow["UserTable254_2224"], serverDataTime);
                                if ((date2 - serverDataTime).TotalDays <= 0.0)
                                {
                                    msgBox = new MsgBox();
                                    msgBox.msgStr = "您的【" + dataRow["ContractName"] + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：028-00000000";
                                    msgBox.MsgType = 2;
                                    ((Form)msgBox).ShowDialog((IWin32Window)this);
                                    this.MainTabControl.SelectedTab = this.online_payment;
                                    this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                                    this.tbc_onlinePayment.SelectedTab = this.payment_step1;
                                    return;
                                }
                                // Near expiry here is strictly under 30 days: 12.5 days prompts,
                                // exactly 30.0 days does not, unlike the inclusive 30 used for
                                // CountDown above.
                                if ((date2 - serverDataTime).TotalDays > 0.0 && (date2 - serverDataTime).TotalDays < 30.0)
                                {
                                    msgBox = new MsgBox();
                                    msgBox.msgStr = "您的【" + dataRow["ContractName"] + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：028-00000000";
                                    msgBox.MsgType = 2;
                                    msgBox.IsShowSkip = true;
                                    if (((Form)msgBox).ShowDialog((IWin32Window)this) == DialogResult.OK)
                                    {
                                        this.MainTabControl.SelectedTab = this.online_payment;
                                        this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                                        this.tbc_onlinePayment.SelectedTab = this.payment_step1;
                                        return;
                                    }
                                }
                            }
                            // Reached only when every contract passed or each near-expiry prompt
                            // was skipped; the window is minimized three seconds after the launch
                            // call, and the UI thread is blocked for that time.
                            this.openKaiPiaoSystem();
                            Thread.Sleep(3000);
                            ((Form)this).WindowState = FormWindowState.Minimized;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the reader by userInfo.DiskType: 1, 2 and 3 each map to one reader class, and
        /// any other value does nothing.
        /// </summary>
        private void openKaiPiaoSystem()
        {
            if (this.userInfo.DiskType == 1)
                new ReadSkp().ReadRegKPPath();
            else if (this.userInfo.DiskType == 2)
                new ReadJsp().ReadRegJspPath();
            else if (this.userInfo.DiskType == 3)
                new ReadUkey().ReadUkeyPath();
        }

        /// <summary>
        /// Second service tile: non-paying users go to payment, users with any expired contract go
        /// to payment, and everyone else starts StartBW8 on a worker thread.
        /// </summary>
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            this.isPayPlatformService = false;
            // A known tax number with no contracts of either kind marks a non-paying user, who
            // goes to payment with the platform-service flag set. A missing table counts as no
            // rows, as for a tax number the CRM does not know.
            if (!string.IsNullOrEmpty(this.userInfo.Nsrsbh) && (this.userInfo.dtKpContract == null || this.userInfo.dtKpContract.Rows.Count == 0) && (this.userInfo.dtSkwContract == null || this.userInfo.dtSkwContract.Rows.Count == 0))
            {
                MsgBox msgBox = new MsgBox();
                msgBox.MsgType = 2;
                msgBox.msgStr = "您尚不是我们的付费用户，点击下方【立即缴费】，获取我们的尊享服务。如有疑问，请咨询当地服务商，电话：028-00000000";
                ((Form)msgBox).ShowDialog((IWin32Window)this);
                this.isPayPlatformService = true;
                this.MainTabControl.SelectedTab = this.online_payment;
                this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                this.tbc_onlinePayment.SelectedTab = this.payment_step1;
            }
            else
            {
                // DataTable.Select compares EndDate and UserTable254_2224 against the server time
                // formatted as yyyy-MM-dd HH:mm:ss; any matching row in either table counts as an
                // unpaid contract.
                if (!string.IsNullOrEmpty(this.userInfo.Nsrsbh) && (this.userInfo.dtKpContract.Select("EndDate<'" + WebService.GetWebService.GetServerDataTime().ToString("yyyy-MM-dd HH:mm:ss") + "'").Length != 0 || this.userInfo.dtSkwContract.Select("UserTable254_2224<'" + WebService.GetWebService.GetServerDataTime().ToString("yyyy-MM-dd HH:mm:ss") + "'").Length != 0))
                {
                    MsgBox msgBox = new MsgBox();
                    msgBox.msgStr = "您有尚未续费的合同，点击下方【立即缴费】并完成缴费。如有疑问,请联系服务单位电话：028-00000000";
                    msgBox.MsgType = 2;
                    ((Form)msgBox).ShowDialog((IWin32Window)this);
                    this.MainTabControl.SelectedTab = this.online_payment;
                    // Unlike the other payment redirects, this branch leaves the payment sub-tab
                    // wherever it was.
                    this.txt_Pay_CompanyName.Text = this.userInfo.Nsrsbh;
                }
                else
                {
                    // StartBW8 is started only when BWRunningState is false, so repeated clicks
                    // while it runs start no second thread.
                    if (this.funDLL.BWRunningState.Equals(false))
                    {
                        Thread thread = new Thread(new ThreadStart(this.funDLL.StartBW8));
                        thread.Start();
                        // The thread is kept in threadList, so it stays referenced after this
                        // handler returns.
                        this.threadList.Add(thread);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the payment sub-tab to step 1 before leaving, so the next visit to payment starts
        /// from the first step.
        /// </summary>
        private void pictureBox58_Click(object sender, EventArgs e)
        {
            this.tbc_onlinePayment.SelectedTab = this.payment_step1;
            this.MainTabControl.SelectedTab = this.home;
        }

        private void pictureBox11_Click(object sender, EventArgs e)
        {
            // Shown as a modal dialog owned by this window.
            System.Windows.Forms.Form form = new wx_code();
            form.Owner = this;
            form.ShowDialog();
        }

        private void pictureBox15_Click(object sender, EventArgs e)
        {
            // Opens the portal site with the default handler for the link.
            Process.Start("http://www.portal.example");
        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.intelligent_code;
        }

        /// <summary>
        /// A failed server-time call is the only connectivity test; on failure the window stays
        /// usable only for the invoicing launch and none of the startup steps below run.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                this.myWebService.GetServerDataTime();
            }
            catch (Exception ex)
            {
                MsgBox msgBox = new MsgBox();
                msgBox.msgStr = "链接服务器失败，您将无法进行其他操作，请点击“一键求助”联系云帆客服！\r\n系统将自动为您启动开票软件，请稍候...\r\n客服电话：028-00000000";
                // Shown modeless, so the controls below are disabled and the software is launched
                // while the message is still open.
                msgBox.Show(this);
                this.btn_home.Enabled = false;
                this.btn_product.Enabled = false;
                this.pictureBox11.Enabled = false;
                this.pictureBox10.Enabled = false;
                this.btn_onlinePayment_old.Enabled = false;
                this.pictureBox14.Enabled = false;
                this.ImgNoticeMore.Enabled = false;
                this.pictureBox6.Visible = false;
                this.label41.Visible = false;
                // Always uses the ReadSkp reader here, whatever userInfo.DiskType holds.
                new ReadSkp().ReadRegKPPath();
                return;
            }
            // The same version string is sent to CheckUpdata in IsUpdata; both must change
            // together.
            this.lba_ver.Text = "2.0.6";
            // This is a static setting, so it turns off the cross-thread control check for every
            // form in the process, not just this one.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Runs in this order on every start.
            this.loadBanner();
            this.IsUpdata();
            this.DeleteKpLnk();
            this.createScjcLink();
            this.loadServiceCompanyInfo();
            this.loadTaxArea();
            this.loadTuiJianApplication();
            this.loadUnreadInfo();
            this.loadKeFuWeiXin();
            this.loadImportantNotice();
            this.loadUnreadNoticeNumber();
            this.loadUserInfo();
        }

        /// <summary>
        /// Without a tax number the unread count is requested with an empty string; the label shows
        /// the returned count in brackets.
        /// </summary>
        private void loadUnreadNoticeNumber()
        {
            if (string.IsNullOrEmpty(this.userInfo.Nsrsbh))
                this.lbl_UnreadMessages_Number.Text = "通知公告（" + WebService.GetWebService.GetUnreadNoticeNumber("") + "）";
            else
                this.lbl_UnreadMessages_Number.Text = "通知公告（" + WebService.GetWebService.GetUnreadNoticeNumber(this.userInfo.Nsrsbh) + "）";
        }

        /// <summary>
        /// Builds a scrolling notice from the first important notice's title, or a fixed welcome
        /// text when there is none.
        /// </summary>
        private void loadImportantNotice()
        {
            try
            {
                DataTable importantNotice = WebService.GetWebService.GetImportantNotice();
                if (importantNotice.Rows.Count == 0)
                {
                    this.pnl_content.Visible = true;
                    this.lbl_notice.Text = "易捷通云平台欢迎您！";
                }
                else
                {
                    this.pnl_content.Visible = true;
                    // Only the first row is used, even when several notices are returned.
                    string title = importantNotice.Rows[0]["title"].ToString();
                    string paddedTitle = title;
                    // Pads with three spaces per missing character below 46, so the text scrolls
                    // with a gap: a 10-character title gets 36 × 3 = 108 spaces, 118 characters in
                    // all.
                    for (int index = 0; index < 46 - title.Length; ++index)
                        paddedTitle += "   ";
                    // Any padded result longer than 46 gets six more spaces: the 118 characters
                    // above become 124, while a title of exactly 46 characters gets no padding at
                    // all.
                    if (paddedTitle.Length > 46)
                        paddedTitle += "      ";
                    this.lbl_notice.Text = paddedTitle;
                    // The old timer is disposed and replaced, so a repeat call leaves only one
                    // timer with one Tick handler.
                    this.timer_notice.Dispose();
                    this.timer_notice = new System.Windows.Forms.Timer();
                    this.timer_notice.Enabled = true;
                    this.timer_notice.Interval = 150;
                    this.timer_notice.Tick += new EventHandler(this.timer_notice_Tick);
                }
            }
            catch (Exception ex)
            {
                // On any error the notice is blank; an empty text makes a running tick handler
                // stop its timer.
                this.pnl_content.Visible = true;
                this.lbl_notice.Text = "";
            }
        }

        /// <summary>
        /// Marquee step every 150 ms: moves the first character to the end, e.g. "ABC " becomes "BC
        /// A".
        /// </summary>
        private void timer_notice_Tick(object sender, EventArgs e)
        {
            // Only an empty text stops the timer; any non-empty text keeps rotating for as long as
            // the form lives.
            if (this.lbl_notice.Text.Length == 0)
            {
                this.timer_notice.Enabled = false;
                this.timer_notice.Dispose();
            }
            else
                this.lbl_notice.Text = this.lbl_notice.Text.Substring(1) + this.lbl_notice.Text.Substring(0, 1);
        }

        /// <summary>
        /// Banner type 3: the first row's file_path is appended to the portal base address and
        /// loaded as the official-account image.
        /// </summary>
        private void loadKeFuWeiXin()
        {
            DataTable bannerList = this.myWebService.get_banner_list(3);
            if (bannerList == null || bannerList.Rows.Count == 0)
                return;
            this.img_gongzhonghao.ImageLocation = "http://www.portal.example" + bannerList.Rows[0]["file_path"].ToString();
        }

        /// <summary>
        /// Banner type 13: one clickable picture per row in a two-column grid, each carrying its
        /// link_url in Tag for Img_Click.
        /// </summary>
        private void loadTuiJianApplication()
        {
            DataTable bannerList = this.myWebService.get_banner_list(13);
            if (bannerList == null || bannerList.Rows.Count == 0)
                return;
            DataRowCollection rows = bannerList.Rows;
            // Cleared first so a repeated load replaces the pictures instead of adding duplicates.
            this.pnl_application.Controls.Clear();
            for (int index = 0; index < rows.Count; ++index)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Name = "application_" + index;
                pictureBox.ImageLocation = "http://www.portal.example" + rows[index]["file_path"].ToString();
                pictureBox.Height = 72;
                pictureBox.Width = 125;
                // Two columns 135 px apart and rows 82 px apart: index 3 gives x = 3 % 2 × 135 =
                // 135 and y = floor(3 / 2) × 82 = 82.
                pictureBox.Location = new Point(index % 2 * 135, Convert.ToInt32(Math.Floor(index / 2M) * 82));
                pictureBox.Cursor = Cursors.Hand;
                pictureBox.Tag = rows[index]["link_url"].ToString();
                pictureBox.Click += new EventHandler(this.Img_Click);
                this.pnl_application.Controls.Add(pictureBox);
            }
        }

        /// <summary>
        /// Uses the clicked control's Tag string: empty shows a message, a value containing "http"
        /// is opened as a link, and anything else is passed to OpenSoftware.
        /// </summary>
        private void Img_Click(object sender, EventArgs e)
        {
            if (((Control)sender).Tag.ToString() == "")
            {
                new MsgBox()
                {
                    msgStr = "服务正在开发中，敬请期待！如需帮助请点击左侧“一键求助”联系客服。"
                }.ShowDialog();
            }
            else
            {
                // Containing "http" anywhere selects the link path, but the link is opened only if
                // IsWebLink accepts the whole string; otherwise the click does nothing.
                if (((Control)sender).Tag.ToString().IndexOf("http") >= 0)
                {
                    if (Main.IsWebLink(((Control)sender).Tag.ToString()))
                        Process.Start(((Control)sender).Tag.ToString());
                }
                else
                {
                    // A new OpenSoftware is created per click; when its RunningState is true the
                    // click is ignored.
                    OpenSoftware openSoftware = new OpenSoftware();
                    if (openSoftware.RunningState.Equals(true))
                        return;
                    openSoftware.OpenApplicatinOrDownload(((Control)sender).Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Banner type 14: one picture per row laid out in a single row, each tagged with a
        /// JumpLink that ImgTaxArea_Click reads.
        /// </summary>
        private void loadTaxArea()
        {
            DataTable bannerList = this.myWebService.get_banner_list(14);
            if (bannerList == null || bannerList.Rows.Count == 0)
                return;
            this.pnl_serviceContent.Controls.Clear();
            DataRowCollection rows = bannerList.Rows;
            for (int index = 0; index < rows.Count; ++index)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Name = "serviceContent_" + index;
                pictureBox.ImageLocation = "http://www.portal.example" + rows[index]["file_path"].ToString();
                pictureBox.Height = 145;
                pictureBox.Width = 120;
                // Fixed 130 px step per item: index 2 sits at x = 260, all at y = 10.
                pictureBox.Location = new Point(index * 130, 10);
                pictureBox.Cursor = Cursors.Hand;
                // An empty or "0" article_id makes the item a plain link (Type 1); any other value
                // makes it an article jump (Type 2).
                if (rows[index]["article_id"].ToString() == "" || rows[index]["article_id"].ToString() == "0")
                {
                    JumpLink jumpLink = new JumpLink();
                    jumpLink.Type = 1;
                    jumpLink.UrlLink = rows[index]["link_url"].ToString();
                    pictureBox.Tag = jumpLink;
                }
                else
                {
                    JumpLink jumpLink = new JumpLink();
                    jumpLink.Type = 2;
                    // Direct casts: both columns must hold boxed int values, or an
                    // InvalidCastException ends the load part-way through.
                    jumpLink.ChannelId = (int)rows[index]["channel_id"];
                    jumpLink.ArticleId = (int)rows[index]["article_id"];
                    pictureBox.Tag = jumpLink;
                }
                pictureBox.Click += new EventHandler(this.ImgTaxArea_Click);
                this.pnl_serviceContent.Controls.Add(pictureBox);
            }
        }

        /// <summary>
        /// Type 1 opens UrlLink (or shows a message when it is empty); any other Type switches to
        /// the product tab and opens the tagged article.
        /// </summary>
        private void ImgTaxArea_Click(object sender, EventArgs e)
        {
            JumpLink tag = (JumpLink)((Control)sender).Tag;
            // The as-cast above throws on a non-JumpLink Tag; only a null Tag reaches this early
            // return.
            if (tag == null)
                return;
            if (tag.Type == 1)
            {
                if (tag.UrlLink == "")
                {
                    new MsgBox()
                    {
                        msgStr = "正在开发中，敬请期待！\r\n招商加盟热线：028-00000000"
                    }.ShowDialog(this);
                }
                else if (Main.IsWebLink(tag.UrlLink))
                    Process.Start(tag.UrlLink);
            }
            else
            {
                // The tab is selected before gotoContentDetails is called, with "product_center"
                // and the item's channel and article ids.
                this.MainTabControl.SelectedTab = this.products;
                this.gotoContentDetails("product_center", tag.ChannelId.ToString(), "产品中心", tag.ArticleId, "");
            }
        }

        private static bool IsWebLink(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void loadTuiJianShangHu()
        {
        }

        /// <summary>
        /// Clears the id label that pic_apply_enterprise_finance_Click reads before opening the
        /// partner article; an empty label parses to 0 there.
        /// </summary>
        private void Img_tuijian1_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.qiyejinrong;
            this.lbl_pply_enterprise_finance_id.Text = "";
            // The clicked control's Tag must hold an integer string, or int.Parse throws; channel
            // "15" matches the 15 used by the trial check.
            this.gotoContentDetails("enterprise_finance", "15", "合作商户", int.Parse(((Control)sender).Tag.ToString()), "");
        }

        /// <summary>
        /// Uses fixed tab indexes, so reordering MainTabControl's pages changes where these two
        /// buttons go.
        /// </summary>
        private void pic_go_server_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedIndex = 2;
        }

        private void pic_go_product_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedIndex = 3;
        }

        /// <summary>
        /// Operator login for assisted payment: on success it stores manager_id and
        /// manager_shop_id, which pictureBox3_Click needs, and resets the payment form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string userName = this.txt_mange_user_name.Text;
            string password = this.txt_mange_pwd.Text;
            if (userName == "")
            {
                MessageBox.Show("操作人员名称不能为空，请填写！");
            }
            else if (password == "")
            {
                MessageBox.Show("操作人员密码不能为空，请填写！");
            }
            else
            {
                // A null or empty result and a manager_id of 0 give the same wrong-credentials
                // message.
                DataTable man_User_Info = this.myWebService.get_manager_User_Info(userName, password);
                if (man_User_Info == null || man_User_Info.Rows.Count == 0)
                {
                    MessageBox.Show("操作人员名称/密码有误，请重新填写！");
                }
                else
                {
                    try
                    {
                        // Non-numeric ids parse to the default 0, which the next check treats as a
                        // failed login.
                        this.manager_id = Utils.StrToInt(man_User_Info.Rows[0]["id"].ToString(), 0);
                        this.manager_shop_id = Utils.StrToInt(man_User_Info.Rows[0]["manager_shop_id"].ToString(), 0);
                        if (this.manager_id == 0)
                        {
                            MessageBox.Show("操作人员名称/密码有误，请重新填写！");
                        }
                        else
                        {
                            // Inputs are cleared so each new operator session starts from an empty
                            // payment form.
                            this.txt_man_pay_address.Text = "";
                            this.txt_man_pay_amount.Text = "";
                            this.txt_man_pay_CompanyName.Text = "";
                            this.txt_man_pay_remark.Text = "";
                            this.txt_man_pay_tax.Text = "";
                            this.txt_man_pay_tel.Text = "";
                            this.tabControl1.SelectedTab = this.tabPage1;
                            this.btn_NewUser_Payment.Visible = true;
                            this.btn_OldUser_Payment.Visible = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("操作人员名称/密码有误，请重新填写！");
                    }
                }
            }
        }

        /// <summary>
        /// Operator payment: validates company name and amount, posts the order, shows the returned
        /// QR code, and starts timer3 to poll for payment.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (((Control)this.txt_man_pay_CompanyName).Text == "")
            {
                int num = (int)MessageBox.Show("请输入缴费企业/单位！");
            }
            else if (Utils.StrToDecimal(((Control)this.txt_man_pay_amount).Text, Decimal.Zero) <= Decimal.Zero)
            {
                int num = (int)MessageBox.Show("缴费金额有误，请重新输入！");
            }
            else
            {
                // manager_id is set only by button1_Click; a value of 0 or less sends the operator
                // back to the login page with both fields cleared.
                if (this.manager_id > 0)
                {
                    this.tabControl1.SelectedTab = this.tabPage2;
                    // The pay-type code is "0000007" unless rdo_pay_zfb is checked, which selects
                    // "0000008".
                    string str1 = "0000007";
                    if (this.rdo_pay_zfb.Checked)
                        str1 = "0000008";
                    // Form fields are concatenated into the body as typed, apart from trimming;
                    // the amount is the parsed decimal, so "50.0" is sent as 50.0 and non-numbers
                    // never get here.
                    string str2 = JsonHelper.GetString(Utils.HttpPost("http://www.portal.example/api/payment/pinganyun/index.aspx", "CompanyName=" + ((Control)this.txt_man_pay_CompanyName).Text.Trim() + "&payamount=" + Utils.StrToDecimal(((Control)this.txt_man_pay_amount).Text, Decimal.Zero).ToString() + "&paytype=" + str1 + "&amounttype=1&CompanyTax=" + ((Control)this.txt_man_pay_tax).Text.Trim() + "&CompanyTel=" + ((Control)this.txt_man_pay_tel).Text.Trim() + "&Company_address=" + ((Control)this.txt_man_pay_address).Text.Trim() + "&remark=" + ((Control)this.txt_man_pay_remark).Text.Trim() + "&manager_id=" + this.manager_id.ToString() + "&manager_shop_id=" + this.manager_shop_id.ToString()), "msg_body");
                    // The response nests JSON: msg_body contains qr_code_info and order_id, and
                    // qr_code sits inside qr_code_info.
                    string qrCodeInfo = JsonHelper.GetString(str2, "qr_code_info");
                    // The order id is kept in a field so timer3 can poll it for payment.
                    this.Pay_order_no = JsonHelper.GetString(str2, "order_id");
                    string qrCode = JsonHelper.GetString(qrCodeInfo, "qr_code");
                    // Encodes the qr_code text in byte mode at scale 4 with error-correction level
                    // M.
                    QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                    qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                    qrCodeEncoder.QRCodeScale = 4;
                    qrCodeEncoder.QRCodeVersion = 0;
                    qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                    Image image = qrCodeEncoder.Encode(qrCode);
                    MemoryStream memoryStream = new MemoryStream();
                    image.Save(memoryStream, ImageFormat.Png);
                    memoryStream.Dispose();
                    // The image is kept by the picture box and is shown stretched to the box's
                    // size.
                    pic_man_pay_img_code.Image = image;
                    pic_man_pay_img_code.SizeMode = PictureBoxSizeMode.StretchImage;
                    // Polling starts only after Pay_order_no has been set above.
                    this.timer3.Enabled = true;
                    ((System.Windows.Forms.Timer)this.timer3).Start();
                }
                else
                {
                    int num = (int)MessageBox.Show("操作人员信息丢失，请重新操作！");
                    this.MainTabControl.SelectedTab = this.mange_payment;
                    this.tabControl1.SelectedTab = this.tabPage4;
                    ((Control)this.txt_mange_pwd).Text = "";
                    ((Control)this.txt_mange_user_name).Text = "";
                }
            }
        }

        /// <summary>
        /// Each tick asks the server whether Pay_order_no for the entered company has been paid;
        /// until it has, nothing changes.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (!this.myWebService.is_man_order_payment(this.Pay_order_no, ((Control)this.txt_man_pay_CompanyName).Text))
                return;
            ((Control)this.label26).Text = ((Control)this.txt_man_pay_CompanyName).Text + "已成功付费" + ((Control)this.txt_man_pay_amount).Text + "￥";
            // On payment the result page shows and polling stops; the timer is disabled here and
            // nowhere else in these handlers.
            this.tabControl1.SelectedTab = this.tabPage3;
            this.timer3.Enabled = false;
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.home;
        }

        /// <summary>
        /// The timer is local; Timer_unread_Tick reaches it through sender and disposes it when a
        /// dialog is shown.
        /// </summary>
        private void loadUnreadInfo()
        {
            // Polls every 3 seconds from form load until one of the two dialogs in the tick
            // handler is shown.
            System.Windows.Forms.Timer timerUnread = new System.Windows.Forms.Timer();
            timerUnread.Interval = 3000;
            timerUnread.Enabled = true;
            timerUnread.Tick += new EventHandler(this.Timer_unread_Tick);
        }

        /// <summary>
        /// Waits until ThreadIsRunning is true and both tax number and company name are set, then
        /// shows either the enterprise-info popup or the first unread message, once.
        /// </summary>
        private void Timer_unread_Tick(object sender, EventArgs e)
        {
            if (!this.userInfo.ThreadIsRunning || string.IsNullOrEmpty(this.userInfo.Nsrsbh) || string.IsNullOrEmpty(this.userInfo.Nsrmc))
                return;
            // When isShowEnterpriseInfoPopup is set, unread messages are never checked by this
            // timer.
            if (this.isShowEnterpriseInfoPopup)
            {
                ((System.Windows.Forms.Timer)sender).Enabled = false;
                ((Component)sender).Dispose();
                new EnterpriseInfo(this.userInfo.Nsrmc, this.userInfo.Nsrsbh, this.userInfo.DiskType).ShowDialog((IWin32Window)this);
                // Cleared after the dialog closes; the timer is already disposed, so this tick
                // handler will not run again either way.
                this.userInfo.ThreadIsRunning = false;
                // Blocks the UI thread for two seconds after the dialog closes.
                Thread.Sleep(2000);
            }
            else
            {
                int num = 0;
                DataTable unReadMessage = this.myWebService.GetUnReadMessage(this.userInfo.Nsrmc, out num);
                // No unread messages leaves the timer running, so the server is asked again 3
                // seconds later.
                if (num == 0)
                    return;
                string str = unReadMessage.Rows[0]["is_invoicing_contract_tips"].ToString();
                // A contract-tip message ("1") is skipped when its expiry is missing or earlier
                // than userInfo.ExpDate; the timer keeps running, so the same message may be
                // fetched on every tick.
                if (str == "1" && (unReadMessage.Rows[0]["invoicing_contract_expire_datetime"] == null || Utils.ObjectToDateTime(unReadMessage.Rows[0]["invoicing_contract_expire_datetime"]) < this.userInfo.ExpDate))
                    return;
                // show_time_number is passed to the dialog's constructor, with 0 when it is not an
                // integer.
                InfoDetails infoDetails = new InfoDetails(Utils.StrToInt(unReadMessage.Rows[0]["show_time_number"].ToString(), 0));
                infoDetails.Id = Utils.StrToInt(unReadMessage.Rows[0]["id"].ToString(), 0);
                infoDetails.ReadCompanyName = this.userInfo.Nsrmc;
                // The button is shown only for contract-tip messages.
                infoDetails.IsShowBtn = str == "1";
                // Stopped before the modal dialog, as above, so it cannot fire again while the dialog is open.
                ((System.Windows.Forms.Timer)sender).Enabled = false;
                ((Component)sender).Dispose();
                infoDetails.ShowDialog((IWin32Window)this);
            }
        }

        /// <summary>
        /// Sends the current version to the server and acts only on Required; Latest, Optional and
        /// any value outside the enum do nothing.
        /// </summary>
        private void IsUpdata()
        {
            this.UpdateStateCode = this.myWebService.CheckUpdata("2.0.6");
            UpdateState updateStateCode = (UpdateState)this.UpdateStateCode;
            switch (updateStateCode)
            {
                case UpdateState.Latest:
                    break;
                case UpdateState.Optional:
                    break;
                case UpdateState.Required:
                    try
                    {
                        // The updater is expected beside the executable; start-up goes on after it
                        // is launched.
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + "UpdateF.exe");
                        break;
                    }
                    catch
                    {
                        // Any failure to start the updater ends in this message, and start-up goes
                        // on.
                        new MsgBox()
                        {
                            msgStr = "更新程序不存在，请联系我们：0833-0000000"
                        }.ShowDialog();
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes a fixed list of invoicing-software shortcuts and Start-menu folders from the
        /// user desktop, the all-users desktop and the common Start menu.
        /// </summary>
        private void DeleteKpLnk()
        {
            // FileInfo.Delete does nothing for a missing file, so these need no Exists checks.
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            FileInfo skpLnk = new FileInfo(desktopPath + "\\增值税发票税控开票软件(税控盘版).lnk");
            FileInfo skpV2Lnk = new FileInfo(desktopPath + "\\增值税发票税控开票软件(税控盘版)V2.0.lnk");
            FileInfo ukeyLnk = new FileInfo(desktopPath + "\\增值税发票开票软件（税务UKey版）.lnk");
            FileInfo kpLnk = new FileInfo(desktopPath + "\\开票软件.lnk");
            FileInfo caiShuiHuoBanLnk = new FileInfo(desktopPath + "\\财税伙伴.lnk");
            FileInfo baiWangYunLnk = new FileInfo(desktopPath + "\\百望云.lnk");
            FileInfo baiWangFaPiaoLnk = new FileInfo(desktopPath + "\\百望发票.lnk");
            // These user-desktop deletes are outside the try: an exception here leaves DeleteKpLnk
            // and stops the later Main_Load steps.
            skpLnk.Delete();
            skpV2Lnk.Delete();
            ukeyLnk.Delete();
            kpLnk.Delete();
            caiShuiHuoBanLnk.Delete();
            baiWangYunLnk.Delete();
            baiWangFaPiaoLnk.Delete();
            // The all-users desktop and Start menu need write access; without it they are left as
            // they are, and the start goes on.
            try
            {
                string commonDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                FileInfo commonSkpLnk = new FileInfo(commonDesktopPath + "\\增值税发票税控开票软件(税控盘版).lnk");
                FileInfo commonSkpV2Lnk = new FileInfo(commonDesktopPath + "\\增值税发票税控开票软件(税控盘版)V2.0.lnk");
                FileInfo commonUkeyLnk = new FileInfo(commonDesktopPath + "\\增值税发票开票软件（税务UKey版）.lnk");
                FileInfo commonKpLnk = new FileInfo(commonDesktopPath + "\\开票软件.lnk");
                FileInfo commonBaiWangYunLnk = new FileInfo(commonDesktopPath + "\\百望云.lnk");
                FileInfo commonBaiWangFaPiaoLnk = new FileInfo(commonDesktopPath + "\\百望发票.lnk");
                commonSkpLnk.Delete();
                commonSkpV2Lnk.Delete();
                commonUkeyLnk.Delete();
                commonKpLnk.Delete();
                commonBaiWangYunLnk.Delete();
                commonBaiWangFaPiaoLnk.Delete();
                string commonProgramsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                FileInfo programsSkpLnk = new FileInfo(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版).lnk");
                FileInfo programsSkpV2Lnk = new FileInfo(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版)V2.0.lnk");
                FileInfo programsUkeyLnk = new FileInfo(commonProgramsPath + "\\增值税发票开票软件（税务UKey版）.lnk");
                FileInfo programsKpLnk = new FileInfo(commonProgramsPath + "\\开票软件.lnk");
                programsSkpLnk.Delete();
                programsSkpV2Lnk.Delete();
                programsUkeyLnk.Delete();
                programsKpLnk.Delete();
                // Only UnauthorizedAccessException is caught, so another IO error stops the
                // remaining deletions and propagates to Main_Load.
                DirectoryInfo skpDir = new DirectoryInfo(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版)");
                DirectoryInfo skpV2Dir = new DirectoryInfo(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版)V2.0");
                DirectoryInfo jinSuiDir = new DirectoryInfo(commonProgramsPath + "\\航天金穗");
                DirectoryInfo kpDir = new DirectoryInfo(commonProgramsPath + "\\开票软件");
                DirectoryInfo baiWangYunDir = new DirectoryInfo(commonProgramsPath + "\\百望云");
                DirectoryInfo baiWangFaPiaoDir = new DirectoryInfo(commonProgramsPath + "\\百望发票");
                // Each folder is removed recursively with all its contents, and only when it
                // exists, since Directory.Delete throws for a missing path.
                if (skpDir.Exists)
                    Directory.Delete(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版)", true);
                if (skpV2Dir.Exists)
                    Directory.Delete(commonProgramsPath + "\\增值税发票税控开票软件(税控盘版)V2.0", true);
                if (jinSuiDir.Exists)
                    Directory.Delete(commonProgramsPath + "\\航天金穗", true);
                if (kpDir.Exists)
                    Directory.Delete(commonProgramsPath + "\\开票软件", true);
                if (baiWangYunDir.Exists)
                    Directory.Delete(commonProgramsPath + "\\百望云", true);
                if (baiWangFaPiaoDir.Exists)
                    Directory.Delete(commonProgramsPath + "\\百望发票", true);
            }
            catch (UnauthorizedAccessException)
            {
            }
            // Runs even after an access error above; its Exists checks cover files already removed
            // with their folders.
            this.DeleteKpLnkStartMenu();
        }

        /// <summary>
        /// Replaces the program's own desktop shortcut so it points at yjtypt.exe in the
        /// application folder.
        /// </summary>
        private void createScjcLink()
        {
            try
            {
                // Removes the shortcut from both the user and common desktops (the common one only
                // with write access), then recreates it only on the user desktop. Any other failure is swallowed.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\易捷通云平台.lnk");
                try { File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory) + "\\易捷通云平台.lnk"); } catch (UnauthorizedAccessException) { }
                // The shortcut is created through the WSH COM object; nothing is written until
                // Save is called.
                IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShell();
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(folderPath + "\\易捷通云平台.lnk");
                shortcut.TargetPath = AppDomain.CurrentDomain.BaseDirectory + "\\yjtypt.exe";
                shortcut.Arguments = "";
                shortcut.Description = "易捷通云平台新版本";
                shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Icon index 0 takes the first icon embedded in yjtypt.exe.
                shortcut.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "\\yjtypt.exe,0";
                // WSH window style 1 opens the program in a normal window.
                shortcut.WindowStyle = 1;
                shortcut.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes three named shortcuts inside common Start-menu folders, checking each one before
        /// deleting it.
        /// </summary>
        private void DeleteKpLnkStartMenu()
        {
            try
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                if (new FileInfo(folderPath + "\\增值税发票税控开票软件(税控盘版)\\增值税发票税控开票软件(税控盘版).lnk").Exists)
                    File.Delete(folderPath + "\\增值税发票税控开票软件(税控盘版)\\增值税发票税控开票软件(税控盘版).lnk");
                if (new FileInfo(folderPath + "\\增值税发票税控开票软件(税控盘版)\\增值税发票税控开票软件(税控盘版)V2.0.lnk").Exists)
                    File.Delete(folderPath + "\\增值税发票税控开票软件(税控盘版)\\增值税发票税控开票软件(税控盘版)V2.0.lnk");
                if (new FileInfo(folderPath + "\\百望发票\\百望发票.lnk").Exists)
                    File.Delete(folderPath + "\\百望发票\\百望发票.lnk");
            }
            catch (Exception ex)
            {
                // Any failure, access denial included, is shown with its full exception text;
                // start-up then continues.
                MessageBox.Show(ex.ToString());
            }
        }

        private void area_top_menu_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Trial application for the enterprise-finance article whose id is in the label set by the
        /// content view; an id of 0 or less, including an empty label, stops here.
        /// </summary>
        private void pic_apply_enterprise_finance_Click(object sender, EventArgs e)
        {
            if (Utils.StrToInt(((Control)this.lbl_pply_enterprise_finance_id).Text, 0) <= 0)
            {
                int num1 = (int)MessageBox.Show("系统异常，请稍后再试！");
            }
            else if (this.myWebService.is_apply_trial(Utils.StrToInt(((Control)this.lbl_pply_enterprise_finance_id).Text, 0), 15, this.userInfo.Nsrmc))
            {
                int num2 = (int)MessageBox.Show("已申请试用！");
            }
            else
            {
                // Opens only when is_apply_trial reports no earlier application for this article,
                // channel 15 and company name.
                new apply_trial("enterprise_finance", Utils.StrToInt(((Control)this.lbl_pply_enterprise_finance_id).Text, 0), this.userInfo.Nsrmc, this.userInfo.Nsrsbh, "", "")
                {
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog();
            }
        }

        private void panel_index_recommended_application_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Clears the old-user payment details and opens the operator login page, the same page
        /// used when operator info is lost in pictureBox3_Click.
        /// </summary>
        private void pictureBox21_Click(object sender, EventArgs e)
        {
            this.lbl_CompanyName_old.Text = "";
            this.lbl_TaxNumber.Text = "";
            this.lbl_PlateNumber.Text = "";
            this.lbl_Taxation.Text = "";
            this.lbl_Userlevel.Text = "";
            this.lbl_UserAmount.Text = "";
            this.lbl_TermOfValidity.Text = "";
            // Removes the invoice controls added for a previous lookup so a new one starts empty.
            this.panel_invoice1.Controls.Clear();
            this.MainTabControl.SelectedTab = this.mange_payment;
            this.tabControl1.SelectedTab = this.tabPage4;
        }
    }
}
