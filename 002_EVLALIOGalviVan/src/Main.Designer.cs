using System.ComponentModel;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using CefSharp;
using CefSharp.WinForms;

namespace EVLALIO.GalviVan
{
    public partial class Main : System.Windows.Forms.Form
    {
        #region 大函数
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.home = new System.Windows.Forms.TabPage();
            this.panel22 = new System.Windows.Forms.Panel();
            this.pnl_banner = new System.Windows.Forms.Panel();
            this.pnl_RecommendApplication = new System.Windows.Forms.Panel();
            this.pnl_application = new System.Windows.Forms.Panel();
            this.pnl_TaxArea = new System.Windows.Forms.Panel();
            this.pnl_serviceContent = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lbl_UnreadMessages_Number = new System.Windows.Forms.Label();
            this.pnl_content = new System.Windows.Forms.Panel();
            this.lbl_notice = new System.Windows.Forms.Label();
            this.service = new System.Windows.Forms.TabPage();
            this.panel_servicecentre = new System.Windows.Forms.Panel();
            this.products = new System.Windows.Forms.TabPage();
            this.panel_product_center = new System.Windows.Forms.Panel();
            this.lbl_pply_enterprise_finance_id = new System.Windows.Forms.Label();
            this.lbl_apply_product_id = new System.Windows.Forms.Label();
            this.notice_list = new System.Windows.Forms.TabPage();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel_new_page = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.dgvnewlist = new System.Windows.Forms.DataGridView();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.add_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webBrowsernews = new System.Windows.Forms.WebBrowser();
            this.online_payment = new System.Windows.Forms.TabPage();
            this.panel37 = new System.Windows.Forms.Panel();
            this.tbc_onlinePayment = new System.Windows.Forms.TabControl();
            this.payment_step1 = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.panel65 = new System.Windows.Forms.Panel();
            this.txt_Pay_CompanyName = new System.Windows.Forms.TextBox();
            this.pnl_productList = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.lbl_Pay_Amount = new System.Windows.Forms.Label();
            this.lbl_Pay_TaxNumber = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbl_Pay_CompanyName = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.payment_step2 = new System.Windows.Forms.TabPage();
            this.panel40 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.payment_step3 = new System.Windows.Forms.TabPage();
            this.panel41 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.my_ticket = new System.Windows.Forms.TabPage();
            this.panel42 = new System.Windows.Forms.Panel();
            this.panel43 = new System.Windows.Forms.Panel();
            this.dgvmyinvoicelist = new System.Windows.Forms.DataGridView();
            this.key = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.KPRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMF_MC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMF_NSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSF_MC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSF_NSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FP_DM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FP_HM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JSHJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ORDER_NUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PDF_KEY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSaveTextBox = new System.Windows.Forms.TextBox();
            this.lbl_invoices_link = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.intelligent_code = new System.Windows.Forms.TabPage();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.mange_payment = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel30 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_mange_pwd = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_mange_user_name = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_man_pay_remark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_man_pay_amount = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_man_pay_address = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_man_pay_tax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_man_pay_tel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_man_pay_CompanyName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdo_pay_zfb = new System.Windows.Forms.RadioButton();
            this.rdo_pay_wx = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.oldUser_OnlinePayment_setup1 = new System.Windows.Forms.TabPage();
            this.panel63 = new System.Windows.Forms.Panel();
            this.txt_OldUser_Remark = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lbl_OldUser_Amount = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.pnl_olduser_productList = new System.Windows.Forms.Panel();
            this.pnl_olduser_serviceItems = new System.Windows.Forms.Panel();
            this.lbl_OldUser_TaxNo = new System.Windows.Forms.Label();
            this.lbl_OldUser_CompanyName = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panel39 = new System.Windows.Forms.Panel();
            this.txt_olduser_payment = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.oldUser_OnlinePayment_setup2 = new System.Windows.Forms.TabPage();
            this.panel67 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.oldUser_OnlinePayment_setup3 = new System.Windows.Forms.TabPage();
            this.panel68 = new System.Windows.Forms.Panel();
            this.label67 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.qiyejinrong = new System.Windows.Forms.TabPage();
            this.panel_enterprise_finance = new System.Windows.Forms.Panel();
            this.tabreduction = new System.Windows.Forms.TabPage();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel_reduction_pagelist = new System.Windows.Forms.Panel();
            this.btn_CloudRestore = new System.Windows.Forms.Button();
            this.btn_LocalRestore = new System.Windows.Forms.Button();
            this.tabManReduction = new System.Windows.Forms.TabControl();
            this.Local_Restore = new System.Windows.Forms.TabPage();
            this.Dvg_Backup_list = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companytax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.back_file_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.huanyuan = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Cloud_end_reduction = new System.Windows.Forms.TabPage();
            this.Dvg_Backup_yunduan_list = new System.Windows.Forms.DataGridView();
            this.dataGridViewLinkColumn3 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newpage = new System.Windows.Forms.TabPage();
            this.panel_enterprise_page = new System.Windows.Forms.Panel();
            this.panel_enterprise = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.services_detail = new System.Windows.Forms.TabPage();
            this.pnl_erweima = new System.Windows.Forms.Panel();
            this.lbl_ZiXun_TiShi = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.webBrowser_servicecentre = new System.Windows.Forms.WebBrowser();
            this.notify = new System.Windows.Forms.TabPage();
            this.panel33 = new System.Windows.Forms.Panel();
            this.dgv_notify_list = new System.Windows.Forms.Panel();
            this.webB_notify = new System.Windows.Forms.WebBrowser();
            this.panel_notify_page = new System.Windows.Forms.Panel();
            this.member_center = new System.Windows.Forms.TabPage();
            this.panel47 = new System.Windows.Forms.Panel();
            this.lbl_info = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.pnl_service_list = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.panel53 = new System.Windows.Forms.Panel();
            this.txt_qq = new System.Windows.Forms.TextBox();
            this.panel56 = new System.Windows.Forms.Panel();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.panel61 = new System.Windows.Forms.Panel();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.panel62 = new System.Windows.Forms.Panel();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.btn_sendMsg = new System.Windows.Forms.Button();
            this.panel_invoice = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.lbl_ExpDate = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.lbl_Amount = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.lbl_level = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lbl_Swjg = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.lbl_Ph = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.lbl_CompanyTaxNo = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.lbl_CompanyName = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.Apply_Member = new System.Windows.Forms.TabPage();
            this.tbc_MemberApply = new System.Windows.Forms.TabControl();
            this.apply_steup1 = new System.Windows.Forms.TabPage();
            this.label94 = new System.Windows.Forms.Label();
            this.lbl_ApplyMember_EndDate = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.lbl_ApplyMember_Amount = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.lbl_ApplyMember_TaxNo = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.lbl_ApplyMember_CompayName = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.apply_steup2 = new System.Windows.Forms.TabPage();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.apply_steup3 = new System.Windows.Forms.TabPage();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.home_old = new System.Windows.Forms.TabPage();
            this.pl_home = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel_invoice1 = new System.Windows.Forms.Panel();
            this.lbl_TermOfValidity = new System.Windows.Forms.Label();
            this.lbl_UserAmount = new System.Windows.Forms.Label();
            this.lbl_Userlevel = new System.Windows.Forms.Label();
            this.lbl_Taxation = new System.Windows.Forms.Label();
            this.lbl_PlateNumber = new System.Windows.Forms.Label();
            this.lbl_TaxNumber = new System.Windows.Forms.Label();
            this.lbl_CompanyName_old = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_index_news = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.online_tax = new System.Windows.Forms.TabPage();
            this.panel_recommended_application = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_onlinetax = new System.Windows.Forms.Panel();
            this.aboutUs = new System.Windows.Forms.TabPage();
            this.wb_about = new System.Windows.Forms.WebBrowser();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox60 = new System.Windows.Forms.PictureBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.pictureBox62 = new System.Windows.Forms.PictureBox();
            this.pictureBox63 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btn_novice_guide = new System.Windows.Forms.PictureBox();
            this.imgbtn_baiWangYun = new System.Windows.Forms.PictureBox();
            this.pnl_kaipiao_old = new System.Windows.Forms.Panel();
            this.btn_loginKpSystem = new System.Windows.Forms.PictureBox();
            this.btn_FocusKp = new System.Windows.Forms.PictureBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pic_servicecentre_back = new System.Windows.Forms.PictureBox();
            this.label34 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.pic_product_center_back = new System.Windows.Forms.PictureBox();
            this.label35 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.pic_read_news = new System.Windows.Forms.PictureBox();
            this.pic_new_goback_home = new System.Windows.Forms.PictureBox();
            this.pic_go_newlist = new System.Windows.Forms.PictureBox();
            this.label36 = new System.Windows.Forms.Label();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.btn_submitPayment = new System.Windows.Forms.PictureBox();
            this.pictureBox52 = new System.Windows.Forms.PictureBox();
            this.pic_pay_img_code = new System.Windows.Forms.PictureBox();
            this.pictureBox55 = new System.Windows.Forms.PictureBox();
            this.pictureBox58 = new System.Windows.Forms.PictureBox();
            this.pictureBox57 = new System.Windows.Forms.PictureBox();
            this.panel49 = new System.Windows.Forms.Panel();
            this.pictureBox54 = new System.Windows.Forms.PictureBox();
            this.label47 = new System.Windows.Forms.Label();
            this.pic_invoice_download = new System.Windows.Forms.PictureBox();
            this.pic_invoice_seach = new System.Windows.Forms.PictureBox();
            this.panel55 = new System.Windows.Forms.Panel();
            this.pic_invoice_back = new System.Windows.Forms.PictureBox();
            this.label56 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.btn_NewUser_Payment = new CCWin.SkinControl.SkinButton();
            this.btn_OldUser_Payment = new CCWin.SkinControl.SkinButton();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pic_man_pay_img_code = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.btn_OldUser_ZhiFu = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.img_olduser_erweima = new System.Windows.Forms.PictureBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.btn_OldUser_success = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.pic_enterprise_finance_back = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.img_erweima = new System.Windows.Forms.PictureBox();
            this.btn_fenxiang = new System.Windows.Forms.PictureBox();
            this.btn_weixin = new System.Windows.Forms.PictureBox();
            this.btn_qq = new System.Windows.Forms.PictureBox();
            this.panel48 = new System.Windows.Forms.Panel();
            this.pic_enterprise_back = new System.Windows.Forms.PictureBox();
            this.label60 = new System.Windows.Forms.Label();
            this.panel45 = new System.Windows.Forms.Panel();
            this.pic_read_notify = new System.Windows.Forms.PictureBox();
            this.pic_notify_list_back = new System.Windows.Forms.PictureBox();
            this.pic_notify_show_back = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.teturn_home = new System.Windows.Forms.PictureBox();
            this.panel64 = new System.Windows.Forms.Panel();
            this.label93 = new System.Windows.Forms.Label();
            this.btn_Recovery = new System.Windows.Forms.PictureBox();
            this.btn_QueryInvoice = new System.Windows.Forms.PictureBox();
            this.btn_submit = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.btn_ApplyMember_payment = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.img_ApplyMember_erweima = new System.Windows.Forms.PictureBox();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.pictureBox51 = new System.Windows.Forms.PictureBox();
            this.btn_ApplyMember_Success = new System.Windows.Forms.PictureBox();
            this.pictureBox53 = new System.Windows.Forms.PictureBox();
            this.pictureBox56 = new System.Windows.Forms.PictureBox();
            this.pictureBox59 = new System.Windows.Forms.PictureBox();
            this.panel69 = new System.Windows.Forms.Panel();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.label87 = new System.Windows.Forms.Label();
            this.img_ApplyMember = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pic_index_img = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.btn_onlinePayment_old = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ImgNoticeMore = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.area_top_menu = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.panelclicknum = new System.Windows.Forms.Panel();
            this.lba_ver = new System.Windows.Forms.Label();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_menu_about = new System.Windows.Forms.PictureBox();
            this.btn_product = new System.Windows.Forms.PictureBox();
            this.btn_home = new System.Windows.Forms.PictureBox();
            this.btn_close = new System.Windows.Forms.PictureBox();
            this.btn_min = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label52 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.img_gongzhonghao = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.lbl_ServiceAddress = new System.Windows.Forms.Label();
            this.lbl_ServiceTel = new System.Windows.Forms.Label();
            this.lbl_ServiceUrl = new System.Windows.Forms.Label();
            this.lbl_ServiceCompany = new System.Windows.Forms.Label();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.btn_onlinePayment = new System.Windows.Forms.PictureBox();
            this.lbl_compayTaxNo = new System.Windows.Forms.Label();
            this.lbl_compayName = new System.Windows.Forms.Label();
            this.btn_memberCenter = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.home.SuspendLayout();
            this.panel22.SuspendLayout();
            this.pnl_RecommendApplication.SuspendLayout();
            this.pnl_application.SuspendLayout();
            this.pnl_TaxArea.SuspendLayout();
            this.pnl_serviceContent.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel14.SuspendLayout();
            this.pnl_content.SuspendLayout();
            this.service.SuspendLayout();
            this.panel_servicecentre.SuspendLayout();
            this.products.SuspendLayout();
            this.panel_product_center.SuspendLayout();
            this.notice_list.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvnewlist)).BeginInit();
            this.online_payment.SuspendLayout();
            this.panel37.SuspendLayout();
            this.tbc_onlinePayment.SuspendLayout();
            this.payment_step1.SuspendLayout();
            this.panel65.SuspendLayout();
            this.payment_step2.SuspendLayout();
            this.panel40.SuspendLayout();
            this.payment_step3.SuspendLayout();
            this.panel41.SuspendLayout();
            this.my_ticket.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvmyinvoicelist)).BeginInit();
            this.intelligent_code.SuspendLayout();
            this.mange_payment.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel30.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel28.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel29.SuspendLayout();
            this.oldUser_OnlinePayment_setup1.SuspendLayout();
            this.panel63.SuspendLayout();
            this.panel39.SuspendLayout();
            this.oldUser_OnlinePayment_setup2.SuspendLayout();
            this.panel67.SuspendLayout();
            this.oldUser_OnlinePayment_setup3.SuspendLayout();
            this.panel68.SuspendLayout();
            this.qiyejinrong.SuspendLayout();
            this.panel_enterprise_finance.SuspendLayout();
            this.tabreduction.SuspendLayout();
            this.panel27.SuspendLayout();
            this.tabManReduction.SuspendLayout();
            this.Local_Restore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dvg_Backup_list)).BeginInit();
            this.Cloud_end_reduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dvg_Backup_yunduan_list)).BeginInit();
            this.newpage.SuspendLayout();
            this.panel_enterprise.SuspendLayout();
            this.services_detail.SuspendLayout();
            this.pnl_erweima.SuspendLayout();
            this.panel7.SuspendLayout();
            this.notify.SuspendLayout();
            this.panel33.SuspendLayout();
            this.member_center.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel53.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel62.SuspendLayout();
            this.Apply_Member.SuspendLayout();
            this.tbc_MemberApply.SuspendLayout();
            this.apply_steup1.SuspendLayout();
            this.apply_steup2.SuspendLayout();
            this.apply_steup3.SuspendLayout();
            this.home_old.SuspendLayout();
            this.pl_home.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.online_tax.SuspendLayout();
            this.panel_recommended_application.SuspendLayout();
            this.panel3.SuspendLayout();
            this.aboutUs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_novice_guide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgbtn_baiWangYun)).BeginInit();
            this.pnl_kaipiao_old.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_loginKpSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FocusKp)).BeginInit();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_servicecentre_back)).BeginInit();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_product_center_back)).BeginInit();
            this.panel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_read_news)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_new_goback_home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_go_newlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_submitPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_pay_img_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).BeginInit();
            this.panel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_invoice_download)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_invoice_seach)).BeginInit();
            this.panel55.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_invoice_back)).BeginInit();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_man_pay_img_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OldUser_ZhiFu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_olduser_erweima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OldUser_success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            this.panel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_enterprise_finance_back)).BeginInit();
            this.panel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            this.panel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_erweima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_fenxiang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_weixin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_qq)).BeginInit();
            this.panel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_enterprise_back)).BeginInit();
            this.panel45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_read_notify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_notify_list_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_notify_show_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teturn_home)).BeginInit();
            this.panel64.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Recovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_QueryInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_submit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ApplyMember_payment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ApplyMember_erweima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ApplyMember_Success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).BeginInit();
            this.panel69.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ApplyMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_index_img)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_onlinePayment_old)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgNoticeMore)).BeginInit();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            this.area_top_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_menu_about)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_product)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_gongzhonghao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_onlinePayment)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.MainTabControl);
            this.panel1.Controls.Add(this.area_top_menu);
            this.panel1.Controls.Add(this.panel35);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 700);
            this.panel1.TabIndex = 0;
            // 
            // MainTabControl
            // 
            this.MainTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.MainTabControl.Controls.Add(this.home);
            this.MainTabControl.Controls.Add(this.service);
            this.MainTabControl.Controls.Add(this.products);
            this.MainTabControl.Controls.Add(this.notice_list);
            this.MainTabControl.Controls.Add(this.online_payment);
            this.MainTabControl.Controls.Add(this.my_ticket);
            this.MainTabControl.Controls.Add(this.intelligent_code);
            this.MainTabControl.Controls.Add(this.mange_payment);
            this.MainTabControl.Controls.Add(this.qiyejinrong);
            this.MainTabControl.Controls.Add(this.tabreduction);
            this.MainTabControl.Controls.Add(this.newpage);
            this.MainTabControl.Controls.Add(this.services_detail);
            this.MainTabControl.Controls.Add(this.notify);
            this.MainTabControl.Controls.Add(this.member_center);
            this.MainTabControl.Controls.Add(this.Apply_Member);
            this.MainTabControl.Controls.Add(this.home_old);
            this.MainTabControl.Controls.Add(this.online_tax);
            this.MainTabControl.Controls.Add(this.aboutUs);
            this.MainTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.MainTabControl.Location = new System.Drawing.Point(207, 90);
            this.MainTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(980, 600);
            this.MainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.MainTabControl.TabIndex = 0;
            this.MainTabControl.TabStop = false;
            this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            // 
            // home
            // 
            this.home.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.home.Controls.Add(this.panel22);
            this.home.Controls.Add(this.pnl_RecommendApplication);
            this.home.Controls.Add(this.pnl_TaxArea);
            this.home.Controls.Add(this.panel20);
            this.home.Controls.Add(this.panel14);
            this.home.Controls.Add(this.pnl_content);
            this.home.Location = new System.Drawing.Point(4, 5);
            this.home.Name = "home";
            this.home.Size = new System.Drawing.Size(972, 591);
            this.home.TabIndex = 15;
            this.home.Text = "首页";
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.White;
            this.panel22.Controls.Add(this.pnl_banner);
            this.panel22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel22.Location = new System.Drawing.Point(0, 492);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(972, 105);
            this.panel22.TabIndex = 27;
            // 
            // pnl_banner
            // 
            this.pnl_banner.Location = new System.Drawing.Point(10, 8);
            this.pnl_banner.Name = "pnl_banner";
            this.pnl_banner.Size = new System.Drawing.Size(950, 86);
            this.pnl_banner.TabIndex = 9;
            // 
            // pnl_RecommendApplication
            // 
            this.pnl_RecommendApplication.BackColor = System.Drawing.Color.White;
            this.pnl_RecommendApplication.Controls.Add(this.pnl_application);
            this.pnl_RecommendApplication.Controls.Add(this.pictureBox63);
            this.pnl_RecommendApplication.Location = new System.Drawing.Point(682, 35);
            this.pnl_RecommendApplication.Name = "pnl_RecommendApplication";
            this.pnl_RecommendApplication.Size = new System.Drawing.Size(290, 450);
            this.pnl_RecommendApplication.TabIndex = 26;
            // 
            // pnl_application
            // 
            this.pnl_application.Controls.Add(this.pictureBox36);
            this.pnl_application.Controls.Add(this.pictureBox37);
            this.pnl_application.Controls.Add(this.pictureBox38);
            this.pnl_application.Controls.Add(this.pictureBox39);
            this.pnl_application.Controls.Add(this.pictureBox41);
            this.pnl_application.Controls.Add(this.pictureBox43);
            this.pnl_application.Controls.Add(this.pictureBox45);
            this.pnl_application.Controls.Add(this.pictureBox60);
            this.pnl_application.Controls.Add(this.pictureBox61);
            this.pnl_application.Controls.Add(this.pictureBox62);
            this.pnl_application.Location = new System.Drawing.Point(15, 40);
            this.pnl_application.Name = "pnl_application";
            this.pnl_application.Size = new System.Drawing.Size(260, 410);
            this.pnl_application.TabIndex = 8;
            // 
            // pnl_TaxArea
            // 
            this.pnl_TaxArea.BackColor = System.Drawing.Color.White;
            this.pnl_TaxArea.Controls.Add(this.pictureBox2);
            this.pnl_TaxArea.Controls.Add(this.pnl_serviceContent);
            this.pnl_TaxArea.Location = new System.Drawing.Point(0, 285);
            this.pnl_TaxArea.Name = "pnl_TaxArea";
            this.pnl_TaxArea.Size = new System.Drawing.Size(660, 200);
            this.pnl_TaxArea.TabIndex = 25;
            // 
            // pnl_serviceContent
            // 
            this.pnl_serviceContent.Controls.Add(this.pictureBox29);
            this.pnl_serviceContent.Controls.Add(this.pictureBox31);
            this.pnl_serviceContent.Controls.Add(this.pictureBox32);
            this.pnl_serviceContent.Controls.Add(this.pictureBox34);
            this.pnl_serviceContent.Controls.Add(this.pictureBox35);
            this.pnl_serviceContent.Location = new System.Drawing.Point(10, 35);
            this.pnl_serviceContent.Name = "pnl_serviceContent";
            this.pnl_serviceContent.Size = new System.Drawing.Size(640, 165);
            this.pnl_serviceContent.TabIndex = 5;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.White;
            this.panel20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel20.Controls.Add(this.panel21);
            this.panel20.Controls.Add(this.pnl_kaipiao_old);
            this.panel20.Location = new System.Drawing.Point(0, 35);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(660, 240);
            this.panel20.TabIndex = 24;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.White;
            this.panel14.Controls.Add(this.lbl_UnreadMessages_Number);
            this.panel14.Location = new System.Drawing.Point(659, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(313, 30);
            this.panel14.TabIndex = 23;
            // 
            // lbl_UnreadMessages_Number
            // 
            this.lbl_UnreadMessages_Number.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_UnreadMessages_Number.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_UnreadMessages_Number.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(97)))), ((int)(((byte)(35)))));
            this.lbl_UnreadMessages_Number.Location = new System.Drawing.Point(199, 4);
            this.lbl_UnreadMessages_Number.Name = "lbl_UnreadMessages_Number";
            this.lbl_UnreadMessages_Number.Size = new System.Drawing.Size(112, 22);
            this.lbl_UnreadMessages_Number.TabIndex = 8;
            this.lbl_UnreadMessages_Number.Text = "通知公告（0）";
            this.lbl_UnreadMessages_Number.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_UnreadMessages_Number.Click += new System.EventHandler(this.lbl_UnreadMessages_Number_Click_1);
            // 
            // pnl_content
            // 
            this.pnl_content.BackColor = System.Drawing.Color.White;
            this.pnl_content.Controls.Add(this.lbl_notice);
            this.pnl_content.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_content.Location = new System.Drawing.Point(0, 0);
            this.pnl_content.Name = "pnl_content";
            this.pnl_content.Size = new System.Drawing.Size(660, 30);
            this.pnl_content.TabIndex = 22;
            this.pnl_content.Visible = false;
            // 
            // lbl_notice
            // 
            this.lbl_notice.AutoSize = true;
            this.lbl_notice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_notice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(97)))), ((int)(((byte)(35)))));
            this.lbl_notice.Location = new System.Drawing.Point(15, 6);
            this.lbl_notice.Name = "lbl_notice";
            this.lbl_notice.Size = new System.Drawing.Size(33, 19);
            this.lbl_notice.TabIndex = 5;
            this.lbl_notice.Text = "----";
            // 
            // service
            // 
            this.service.BackColor = System.Drawing.Color.White;
            this.service.Controls.Add(this.panel_servicecentre);
            this.service.Location = new System.Drawing.Point(4, 5);
            this.service.Name = "service";
            this.service.Padding = new System.Windows.Forms.Padding(3);
            this.service.Size = new System.Drawing.Size(972, 591);
            this.service.TabIndex = 2;
            this.service.Text = "财税服务";
            // 
            // panel_servicecentre
            // 
            this.panel_servicecentre.Controls.Add(this.panel19);
            this.panel_servicecentre.Location = new System.Drawing.Point(0, 0);
            this.panel_servicecentre.Name = "panel_servicecentre";
            this.panel_servicecentre.Size = new System.Drawing.Size(970, 590);
            this.panel_servicecentre.TabIndex = 1;
            // 
            // products
            // 
            this.products.BackColor = System.Drawing.Color.White;
            this.products.Controls.Add(this.panel_product_center);
            this.products.Location = new System.Drawing.Point(4, 5);
            this.products.Name = "products";
            this.products.Padding = new System.Windows.Forms.Padding(3);
            this.products.Size = new System.Drawing.Size(972, 591);
            this.products.TabIndex = 3;
            this.products.Text = "产品中心";
            // 
            // panel_product_center
            // 
            this.panel_product_center.Controls.Add(this.lbl_pply_enterprise_finance_id);
            this.panel_product_center.Controls.Add(this.lbl_apply_product_id);
            this.panel_product_center.Controls.Add(this.panel23);
            this.panel_product_center.Location = new System.Drawing.Point(0, 0);
            this.panel_product_center.Name = "panel_product_center";
            this.panel_product_center.Size = new System.Drawing.Size(972, 590);
            this.panel_product_center.TabIndex = 1;
            // 
            // lbl_pply_enterprise_finance_id
            // 
            this.lbl_pply_enterprise_finance_id.AutoSize = true;
            this.lbl_pply_enterprise_finance_id.Location = new System.Drawing.Point(580, 269);
            this.lbl_pply_enterprise_finance_id.Name = "lbl_pply_enterprise_finance_id";
            this.lbl_pply_enterprise_finance_id.Size = new System.Drawing.Size(0, 12);
            this.lbl_pply_enterprise_finance_id.TabIndex = 8;
            this.lbl_pply_enterprise_finance_id.Visible = false;
            // 
            // lbl_apply_product_id
            // 
            this.lbl_apply_product_id.AutoSize = true;
            this.lbl_apply_product_id.Location = new System.Drawing.Point(530, 193);
            this.lbl_apply_product_id.Name = "lbl_apply_product_id";
            this.lbl_apply_product_id.Size = new System.Drawing.Size(0, 12);
            this.lbl_apply_product_id.TabIndex = 7;
            this.lbl_apply_product_id.Visible = false;
            // 
            // notice_list
            // 
            this.notice_list.BackColor = System.Drawing.Color.White;
            this.notice_list.Controls.Add(this.panel24);
            this.notice_list.Location = new System.Drawing.Point(4, 5);
            this.notice_list.Name = "notice_list";
            this.notice_list.Size = new System.Drawing.Size(972, 591);
            this.notice_list.TabIndex = 5;
            this.notice_list.Text = "通知公告";
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.White;
            this.panel24.Controls.Add(this.panel_new_page);
            this.panel24.Controls.Add(this.panel26);
            this.panel24.Controls.Add(this.panel25);
            this.panel24.Location = new System.Drawing.Point(0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(972, 590);
            this.panel24.TabIndex = 4;
            // 
            // panel_new_page
            // 
            this.panel_new_page.Location = new System.Drawing.Point(10, 538);
            this.panel_new_page.Name = "panel_new_page";
            this.panel_new_page.Size = new System.Drawing.Size(950, 42);
            this.panel_new_page.TabIndex = 2;
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.White;
            this.panel26.Controls.Add(this.dgvnewlist);
            this.panel26.Controls.Add(this.webBrowsernews);
            this.panel26.Location = new System.Drawing.Point(10, 40);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(940, 492);
            this.panel26.TabIndex = 1;
            // 
            // dgvnewlist
            // 
            this.dgvnewlist.AllowUserToAddRows = false;
            this.dgvnewlist.AllowUserToDeleteRows = false;
            this.dgvnewlist.AllowUserToResizeColumns = false;
            this.dgvnewlist.AllowUserToResizeRows = false;
            this.dgvnewlist.BackgroundColor = System.Drawing.Color.White;
            this.dgvnewlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvnewlist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvnewlist.ColumnHeadersHeight = 30;
            this.dgvnewlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvnewlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewLinkColumn1,
            this.add_time});
            this.dgvnewlist.GridColor = System.Drawing.SystemColors.Control;
            this.dgvnewlist.Location = new System.Drawing.Point(0, 0);
            this.dgvnewlist.Name = "dgvnewlist";
            this.dgvnewlist.ReadOnly = true;
            this.dgvnewlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvnewlist.RowHeadersWidth = 40;
            this.dgvnewlist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dgvnewlist.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvnewlist.RowTemplate.Height = 40;
            this.dgvnewlist.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvnewlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvnewlist.Size = new System.Drawing.Size(950, 492);
            this.dgvnewlist.TabIndex = 14;
            this.dgvnewlist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvnewlist_CellClick);
            // 
            // index
            // 
            this.index.DataPropertyName = "row_number";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.index.DefaultCellStyle = dataGridViewCellStyle2;
            this.index.HeaderText = "序号";
            this.index.Name = "index";
            this.index.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.DataPropertyName = "title";
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewLinkColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLinkColumn1.HeaderText = "通知公告标题";
            this.dataGridViewLinkColumn1.MinimumWidth = 665;
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.ReadOnly = true;
            this.dataGridViewLinkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn1.Width = 665;
            // 
            // add_time
            // 
            this.add_time.DataPropertyName = "add_time";
            this.add_time.HeaderText = "发布日期";
            this.add_time.MinimumWidth = 200;
            this.add_time.Name = "add_time";
            this.add_time.ReadOnly = true;
            this.add_time.Width = 200;
            // 
            // webBrowsernews
            // 
            this.webBrowsernews.Location = new System.Drawing.Point(0, 0);
            this.webBrowsernews.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowsernews.Name = "webBrowsernews";
            this.webBrowsernews.Size = new System.Drawing.Size(940, 500);
            this.webBrowsernews.TabIndex = 13;
            // 
            // online_payment
            // 
            this.online_payment.Controls.Add(this.panel37);
            this.online_payment.Location = new System.Drawing.Point(4, 5);
            this.online_payment.Name = "online_payment";
            this.online_payment.Padding = new System.Windows.Forms.Padding(3);
            this.online_payment.Size = new System.Drawing.Size(972, 591);
            this.online_payment.TabIndex = 6;
            this.online_payment.Text = "网上缴费";
            this.online_payment.UseVisualStyleBackColor = true;
            // 
            // panel37
            // 
            this.panel37.BackColor = System.Drawing.Color.White;
            this.panel37.Controls.Add(this.tbc_onlinePayment);
            this.panel37.Controls.Add(this.panel49);
            this.panel37.Location = new System.Drawing.Point(0, 0);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(972, 592);
            this.panel37.TabIndex = 5;
            // 
            // tbc_onlinePayment
            // 
            this.tbc_onlinePayment.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbc_onlinePayment.Controls.Add(this.payment_step1);
            this.tbc_onlinePayment.Controls.Add(this.payment_step2);
            this.tbc_onlinePayment.Controls.Add(this.payment_step3);
            this.tbc_onlinePayment.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tbc_onlinePayment.ItemSize = new System.Drawing.Size(0, 1);
            this.tbc_onlinePayment.Location = new System.Drawing.Point(10, 45);
            this.tbc_onlinePayment.Name = "tbc_onlinePayment";
            this.tbc_onlinePayment.SelectedIndex = 0;
            this.tbc_onlinePayment.Size = new System.Drawing.Size(950, 540);
            this.tbc_onlinePayment.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tbc_onlinePayment.TabIndex = 0;
            // 
            // payment_step1
            // 
            this.payment_step1.BackColor = System.Drawing.Color.White;
            this.payment_step1.Controls.Add(this.pictureBox40);
            this.payment_step1.Controls.Add(this.pictureBox28);
            this.payment_step1.Controls.Add(this.label59);
            this.payment_step1.Controls.Add(this.label55);
            this.payment_step1.Controls.Add(this.panel65);
            this.payment_step1.Controls.Add(this.pnl_productList);
            this.payment_step1.Controls.Add(this.pictureBox24);
            this.payment_step1.Controls.Add(this.label42);
            this.payment_step1.Controls.Add(this.lbl_Pay_Amount);
            this.payment_step1.Controls.Add(this.lbl_Pay_TaxNumber);
            this.payment_step1.Controls.Add(this.label45);
            this.payment_step1.Controls.Add(this.btn_submitPayment);
            this.payment_step1.Controls.Add(this.lbl_Pay_CompanyName);
            this.payment_step1.Controls.Add(this.pictureBox52);
            this.payment_step1.Controls.Add(this.label44);
            this.payment_step1.Controls.Add(this.label43);
            this.payment_step1.Location = new System.Drawing.Point(4, 5);
            this.payment_step1.Name = "payment_step1";
            this.payment_step1.Padding = new System.Windows.Forms.Padding(3);
            this.payment_step1.Size = new System.Drawing.Size(942, 531);
            this.payment_step1.TabIndex = 0;
            this.payment_step1.Text = "核对单位信息";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(45, 165);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(91, 14);
            this.label59.TabIndex = 18;
            this.label59.Text = "核对单位信息";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label55.Location = new System.Drawing.Point(45, 236);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(63, 14);
            this.label55.TabIndex = 17;
            this.label55.Text = "缴费项目";
            // 
            // panel65
            // 
            this.panel65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel65.Controls.Add(this.txt_Pay_CompanyName);
            this.panel65.Location = new System.Drawing.Point(254, 83);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(445, 41);
            this.panel65.TabIndex = 16;
            // 
            // txt_Pay_CompanyName
            // 
            this.txt_Pay_CompanyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Pay_CompanyName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txt_Pay_CompanyName.Location = new System.Drawing.Point(5, 12);
            this.txt_Pay_CompanyName.Name = "txt_Pay_CompanyName";
            this.txt_Pay_CompanyName.Size = new System.Drawing.Size(435, 19);
            this.txt_Pay_CompanyName.TabIndex = 4;
            this.txt_Pay_CompanyName.TextChanged += new System.EventHandler(this.txt_Pay_CompanyName_TextChanged);
            // 
            // pnl_productList
            // 
            this.pnl_productList.Location = new System.Drawing.Point(23, 267);
            this.pnl_productList.Name = "pnl_productList";
            this.pnl_productList.Size = new System.Drawing.Size(886, 150);
            this.pnl_productList.TabIndex = 15;
            this.pnl_productList.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_productList_Paint);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(72, 94);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(176, 16);
            this.label42.TabIndex = 3;
            this.label42.Text = "单位名称 / 单位税号：";
            // 
            // lbl_Pay_Amount
            // 
            this.lbl_Pay_Amount.AutoSize = true;
            this.lbl_Pay_Amount.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Pay_Amount.Location = new System.Drawing.Point(190, 450);
            this.lbl_Pay_Amount.Name = "lbl_Pay_Amount";
            this.lbl_Pay_Amount.Size = new System.Drawing.Size(72, 16);
            this.lbl_Pay_Amount.TabIndex = 5;
            this.InitializePaymentInvoiceAndRestorePages();
            this.InitializeMemberPagesAndPictures();
            this.InitializePicturesMenuAndSidebar();
            this.InitializeFormAndResumeLayout();
        }
        #endregion
    }
}
