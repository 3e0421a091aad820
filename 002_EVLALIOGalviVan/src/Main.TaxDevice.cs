/*
 * Polls the machine's Plug and Play devices on a background thread and works out which of three
 * kinds of tax device is plugged in. It then reads the taxpayer's name and number from that device
 * and loads the matching company, contract and service data from the web service into the shared
 * userInfo object and the form's labels. loadUserInfo starts the poll thread, and IsContainSKP
 * loops every two seconds and calls GetSKPBaseInfo, GetJspInfo or GetUkeyInfo. On success each
 * reader calls GetCrmSystemCompanyInfoByTaxNo, which usually ends by calling
 * loadServiceCompanyInfo. userInfo.ThreadIsRunning is a busy flag shared by the readers: each
 * reader sets it before reading and returns at once while it is set, so a device already read is
 * not read again on every poll, and some failure paths clear it so the next poll retries. Labels
 * are changed from the poll thread only through BeginInvoke, and password dialogs are shown
 * modally from that thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Model;
using EVLALIO.Common;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        #region 服务公司信息赋值
        /// <summary>
        /// 服务公司信息
        /// </summary>
        private void loadServiceCompanyInfo()
        {
            if (InvokeRequired) { BeginInvoke(new Action(loadServiceCompanyInfo)); return; } // the device reader calls it from its thread
            // The service info is fetched once as a JSON string, and each field is then pulled
            // from it by key with JsonHelper.GetString.
            string serviceCompanyInfo = myWebService.GetServiceCompanyInfo();
            lbl_ServiceCompany.Text = JsonHelper.GetString(serviceCompanyInfo, "ServiceCompany");
            lbl_ServiceUrl.Text = "网址：" + JsonHelper.GetString(serviceCompanyInfo, "ServiceUrl");
            lbl_ServiceUrl.Tag = JsonHelper.GetString(serviceCompanyInfo, "ServiceUrl");
            lbl_ServiceTel.Text = "电话：" + JsonHelper.GetString(serviceCompanyInfo, "ServiceTel");
            // With no address, the address label is hidden and the labels above it move down by 5,
            // 10 and 15 pixels while pictureBox23 moves up by 10. The offsets are added to the
            // current positions, so they depend on where the controls are at the time of the call.
            if (string.IsNullOrEmpty(JsonHelper.GetString(serviceCompanyInfo, "ServiceAddress")))
            {
                lbl_ServiceCompany.Location = new Point(lbl_ServiceCompany.Location.X, lbl_ServiceCompany.Location.Y + 5);
                lbl_ServiceUrl.Location = new Point(lbl_ServiceUrl.Location.X, lbl_ServiceUrl.Location.Y + 10);
                lbl_ServiceTel.Location = new Point(lbl_ServiceTel.Location.X, lbl_ServiceTel.Location.Y + 15);

                lbl_ServiceAddress.Visible = false;
                pictureBox23.Location = new Point(pictureBox23.Location.X, pictureBox23.Location.Y - 10);
            }
            else
            {
                lbl_ServiceAddress.Text = JsonHelper.GetString(serviceCompanyInfo, "ServiceAddress");
            }
            string JiZhong_Skp = JsonHelper.GetString(serviceCompanyInfo, "JiZhong_Skp");
            string JiZhong_Ukey = JsonHelper.GetString(serviceCompanyInfo, "JiZhong_Ukey");
            // Only the exact string "1" turns this on; any other value, including a missing key,
            // gives false.
            IsVisibleServiceExpDate = (JsonHelper.GetString(serviceCompanyInfo, "IsVisibleServiceExpDate") == "1" ? true : false);

            // Amounts that are missing or not numeric fall back to 0.
            userInfo.ServiceAmount = Utils.StrToDecimal(JsonHelper.GetString(serviceCompanyInfo, "ServiceAmount"), 0M);
            userInfo.MemberAmount = Utils.StrToDecimal(JsonHelper.GetString(serviceCompanyInfo, "MemberAmount"), 0M);

            userInfo.MemberImg = JsonHelper.GetString(serviceCompanyInfo, "MemberImg");

            userInfo.kaipiao_contract_show_name = JsonHelper.GetString(serviceCompanyInfo, "kaipiao_contract_show_name");
            userInfo.platform_service_name = JsonHelper.GetString(serviceCompanyInfo, "platform_service_name");
            userInfo.platform_service_amount = Utils.StrToDecimal(JsonHelper.GetString(serviceCompanyInfo, "platform_service_amount"), 0M);

            bool IsStartMemberPassageway = JsonHelper.GetString(serviceCompanyInfo, "IsStartMemberPassageway") == "0" ? false : true;
        }
        #endregion

        #region 识别税盘
        /// <summary>
        /// Holds the poll thread; loadUserInfo replaces it with a new Thread on each start.
        /// </summary>
        private Thread readDiskThread { get; set; }

        private void loadUserInfo()
        {
            // While a device reader holds the busy flag, no second poll thread is started.
            if (userInfo.ThreadIsRunning)
            {//说明线程正在运行请不要重复启动线程
                return;
            }

            // The thread keeps default settings, so it is a foreground thread and keeps the
            // process alive while its loop runs.
            readDiskThread = new Thread(new ParameterizedThreadStart(IsContainSKP));
            readDiskThread.Start();
        }

        /// <summary>
        /// Loop condition for IsContainSKP; setting it to false ends polling after the current
        /// pass.
        /// </summary>
        private bool IsContainSKPRunning { get; set; }
        /// <summary>
        /// 检测设备信息
        /// </summary>
        private void IsContainSKP(object obj)
        {
            IsContainSKPRunning = true;
            while (IsContainSKPRunning)
            {
                Thread.Sleep(2000); //每2s选一次,否则无法多次插拔沙盘
                DeleteKpLnk();//将桌面的开票软件快捷方式删除掉
                // Every PnP entity is listed, but only its Name is used, and entities without a
                // name are skipped.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity");

                ManagementObjectCollection collection = searcher.Get();

                List<string> list = new List<string>();

                foreach (var device in collection)
                {
                    if (device["Name"] != null)
                    {
                        list.Add(device["Name"].ToString());
                    }
                }
                collection.Dispose();
                searcher.Dispose();
                // Matching is exact equality on the full device name. If several devices are
                // present, the first match in the order below wins, and DiskType records which
                // reader ran (1, 2 or 3). GetCrmSystemCompanyInfoByTaxNo checks this value for
                // type 2.
                var IsHaveSkp = list.IndexOf("NISEC TCG-01 USB Device");
                var IsHaveJsp = list.IndexOf("AISINO JSP shuikong USB Device");
                var IsHaveUkey = list.IndexOf("ChinaTax SWUKey USB Device");
                if (!IsHaveSkp.Equals(-1))
                {
                    userInfo.DiskType = 1;
                    GetSKPBaseInfo();
                }
                else if (!IsHaveJsp.Equals(-1))
                {
                    userInfo.DiskType = 2;
                    GetJspInfo();
                }
                else if (!IsHaveUkey.Equals(-1))
                {
                    userInfo.DiskType = 3;
                    GetUkeyInfo();
                }
                else
                {
                    // With none of the three devices present, the stored device info is cleared.
                    ClearSKPInfo();
                }
            }
        }

        /// <summary>
        /// 是否显示进度条
        /// </summary>
        private void ShowProcessBar()
        {
            // Called when the first device type answers with a non-success code. It rescans the
            // devices to check whether that device is still plugged in before asking for its
            // password.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity");

            ManagementObjectCollection collection = searcher.Get();

            List<string> list = new List<string>();

            foreach (var device in collection)
            {
                if (device["Name"] != null)
                {
                    list.Add(device["Name"].ToString());
                }
            }
            collection.Dispose();
            searcher.Dispose();
            var IsHaveSkp = list.IndexOf("NISEC TCG-01 USB Device");
            if (!IsHaveSkp.Equals(-1))
            {
                //启动口令进度条
                myProcessBar = new update_skpkl();
                myIncrease = new IncreaseHandle(myProcessBar.Increase);
                // On OK the entered password is stored and the busy flag is cleared, so the next
                // poll reads the device again with the new password.
                if (myProcessBar.ShowDialog() == DialogResult.OK)
                {
                    ApplicationConfig.Skpkl = myProcessBar.TextBoxValue;

                    userInfo.ThreadIsRunning = false;
                    myProcessBar.Close();//关闭口令修改窗口
                    return;
                }
            }
            else
            {
                // With the device gone, the stored password, the device info and the execution
                // count are reset, and the busy flag is cleared.
                keypwd = "38267981";
                ClearSKPInfo();
                userInfo.ExecutionNumber = 0;
                userInfo.ThreadIsRunning = false;
            }
        }

        /// <summary>
        /// 修改设备口令
        /// </summary>
        private void update_pwd()
        {
            update_keypwd myProcessBar = new update_keypwd();
            myIncrease = new IncreaseHandle(myProcessBar.Increase);
            if (myProcessBar.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result stores the new device password; cancelling leaves
                // ApplicationConfig.Keypwd unchanged.
                ApplicationConfig.Keypwd = myProcessBar.TextBoxValue;
                myProcessBar.Close();//关闭口令修改窗口
            }
        }

        /// <summary>
        /// 识别金税盘
        /// </summary>
        private void GetSKPBaseInfo()
        {
            try
            {
                if (userInfo.ThreadIsRunning)
                {//说明线程正在运行请不要重复启动线程
                    return;
                }
                // The flag stays set after a successful read, so later polls return early at the
                // check above while the device stays plugged in.
                userInfo.ThreadIsRunning = true;//开启线程
                string s = new ReadSkp().GetSkpInfo();
                // The reply is nested as business, then body, then output, and a returncode of
                // "00000000" counts as success.
                s = JsonHelper.GetString(s, "business");
                s = JsonHelper.GetString(s, "body");
                s = JsonHelper.GetString(s, "output");
                if (JsonHelper.GetString(s, "returncode") == "00000000")
                {
                    userInfo.Nsrmc = JsonHelper.GetString(s, "nsrmc");
                    userInfo.Nsrsbh = JsonHelper.GetString(s, "nsrsbh");
                    userInfo.Skpbh = JsonHelper.GetString(s, "skpbh");
                    userInfo.Swjgmc = JsonHelper.GetString(s, "swjgmc");

                    // BeginInvoke needs the form's window handle, so each label update is skipped
                    // until the handle exists.
                    if (IsHandleCreated)
                        BeginInvoke(new Action(() =>
                        {
                            // Names longer than 14 characters are cut to their first 14 characters
                            // plus "..."; a 20-character name shows 14 characters and "...".
                            lbl_compayName.Text = (userInfo.Nsrmc.Length > 14 ? userInfo.Nsrmc.Substring(0, 14) + "..." : userInfo.Nsrmc);
                        }));
                    if (IsHandleCreated)
                        BeginInvoke(new Action(() =>
                        {
                            lbl_compayTaxNo.Text = userInfo.Nsrsbh;
                        }));
                    GetCrmSystemCompanyInfoByTaxNo();
                }
                else
                {
                    // Any other return code leads to the device rescan and password prompt.
                    ShowProcessBar();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 识别金税盘
        /// </summary>
        private void GetJspInfo()
        {
            try
            {
                if (userInfo.ThreadIsRunning)
                {//说明线程正在运行请不要重复启动线程
                    return;
                }
                userInfo.ThreadIsRunning = true;//开启线程

                // The reader DLL is loaded from the JspDll folder under the application's base
                // directory.
                string jsoPath = AppDomain.CurrentDomain.BaseDirectory + @"\JspDll\JSDiskDLL.dll";

                List<string> infoJson = new ReadJsp().GetJspInfo(jsoPath);
                // The reader returns the tax number, name and id in that order; an empty list or
                // an empty first entry means nothing was read, and the next poll reads again.
                if (infoJson.Count.Equals(0) || infoJson[0] == "")
                {
                    userInfo.ThreadIsRunning = false;
                    return;
                }
                // Only the tax number is stored; the name and id are read into locals.
                userInfo.Nsrsbh = infoJson[0];
                string NsrName = infoJson[1];
                string NsrId = infoJson[2];


                // The name label changes only if Nsrmc already holds a value. For this device
                // type, GetCrmSystemCompanyInfoByTaxNo later sets the name from the CRM record.
                if (IsHandleCreated && !string.IsNullOrEmpty(userInfo.Nsrmc))
                    BeginInvoke(new Action(() =>
                    {
                        lbl_compayName.Text = (userInfo.Nsrmc.Length > 14 ? userInfo.Nsrmc.Substring(0, 14) + "..." : userInfo.Nsrmc);
                    }));
                if (IsHandleCreated)
                    BeginInvoke(new Action(() =>
                    {
                        lbl_compayTaxNo.Text = userInfo.Nsrsbh;
                    }));

                GetCrmSystemCompanyInfoByTaxNo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取金税盘失败！错误信息：" + ex.ToString());
            }
        }
        #region 识别UKEY
        /// <summary>
        /// 识别UKEY
        /// </summary>
        private void GetUkeyInfo()
        {
            try
            {
                if (userInfo.ThreadIsRunning)
                {//说明线程正在运行请不要重复启动线程
                    return;
                }
                userInfo.ThreadIsRunning = true;//开启线程


                // The UKey reader needs its device password, so the dialog is shown before any
                // read.
                EVLALIO.GalviVan.PopupForm.UpdatePwd form = new EVLALIO.GalviVan.PopupForm.UpdatePwd();
                form.Type = 1;
                // A non-empty syNumber means the previous attempt reported a wrong password, and
                // the prompt shows how many tries remain.
                if (syNumber != "")
                {
                    form.MsgStr = "如需帮助，请点击左侧“一键求助”联系客服";
                    form.info = string.Format("设备口令验证错误，剩余{0}次机会,请谨慎操作", syNumber);
                }
                else
                {
                    form.MsgStr = "";
                    form.info = "如您尚未修改过设备口令，默认设备口令为：88888888";
                }
                // On cancel the method returns without reading the device.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ApplicationConfig.UkeyKl = form.TextBoxValue;
                }
                else
                {
                    form.Dispose();
                    return;
                }
                form.Dispose();
                // The status sits under business, then body, then tyxx.returncode, and the
                // taxpayer data sits under ywxx.
                string ukeyinfo = new ReadUkey().GetUkeyInfo_New();
                ukeyinfo = JsonHelper.GetString(ukeyinfo, "business");
                ukeyinfo = JsonHelper.GetString(ukeyinfo, "body");
                string tyxxJson = JsonHelper.GetString(ukeyinfo, "tyxx");
                string returncode = JsonHelper.GetString(tyxxJson, "returncode");
                // A code that contains this marker is treated as a wrong password, and what
                // remains after removing the marker is kept as the remaining tries. For example,
                // "0009D1C3" leaves syNumber "3".
                if (returncode.IndexOf("0009D1C") >= 0)
                {
                    syNumber = returncode.Replace("0009D1C", "");
                    // With one try left the user gets a modal warning and the busy flag stays set,
                    // so later polls return early instead of prompting again. With more tries left
                    // the flag is cleared, and the next poll prompts again showing the count.
                    if (syNumber == "1")
                    {
                        MsgBox msgBox = new MsgBox();
                        msgBox.msgStr = "设备口令验证错误，您仅有最后一次尝试机会。一旦输入错误，设备将被锁死，需携带相关资料到所属税务机关解锁！建议您直接点击左侧“一键求助”联系客服人员。";
                        msgBox.ShowDialog();
                    }
                    else
                    {
                        //跳过循环
                        userInfo.ThreadIsRunning = false;
                    }
                    return;
                }
                else if (returncode != "0")
                {
                    // Any other non-zero code is shown to the user, and the busy flag stays set.
                    MessageBox.Show("读取失败！错误代码：" + returncode);
                    return;
                }
                else
                {
                    string ywxx = JsonHelper.GetString(ukeyinfo, "ywxx");
                    userInfo.Nsrmc = JsonHelper.GetString(ywxx, "nsrmc");
                    userInfo.Nsrsbh = JsonHelper.GetString(ywxx, "nsrsbh");
                    // The UKey's sksbbh value is stored in the same Skpbh field that the other
                    // device type fills.
                    userInfo.Skpbh = JsonHelper.GetString(ywxx, "sksbbh");
                    userInfo.Swjgmc = JsonHelper.GetString(ywxx, "swjgmc");
                    if (IsHandleCreated)
                        BeginInvoke(new Action(() =>
                        {
                            lbl_compayName.Text = (userInfo.Nsrmc.Length > 14 ? userInfo.Nsrmc.Substring(0, 14) + "..." : userInfo.Nsrmc);
                        }));
                    if (IsHandleCreated)
                        BeginInvoke(new Action(() =>
                        {
                            lbl_compayTaxNo.Text = userInfo.Nsrsbh;
                        }));
                    GetCrmSystemCompanyInfoByTaxNo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("税务Ukey读取失败" + ex.ToString());
            }
        }
        #endregion

        #region 根据纳税人识别号验证企业信息
        /// <summary>
        /// 根据纳税人识别号查询企业信息
        /// </summary>
        public void GetCrmSystemCompanyInfoByTaxNo()
        {
            // Reports the taxpayer name, tax authority, current time and a fixed client version
            // string before looking up the company by tax number.
            myWebService.updatecrmusers_new(userInfo.Nsrmc, userInfo.Swjgmc, DateTime.Now.ToString(), "2.0.6");
            DataSet ds = myWebService.GetUserInfoByTaxNo(userInfo.Nsrsbh);
            // The DataSet is read as three tables: user rows, invoicing contracts and maintenance
            // contracts.
            DataTable dtUserInfo = ds.Tables[0];
            // With no matching user, the enterprise-info popup is flagged and the service company
            // info is not loaded.
            if (dtUserInfo.Rows.Count == 0)
            {
                isShowEnterpriseInfoPopup = true;//未找到企业信息
                return;
            }
            userInfo.dtCompanyInfo = dtUserInfo;

            // The user id comes from the first row, with 0 when it cannot be converted.
            userInfo.UserId = Utils.ObjToInt(dtUserInfo.Rows[0]["id"], 0);//用户ID
            if (userInfo.DiskType == 2)
            {//是金税盘2.0，以crm为准
                // This runs on the polling thread, so the label is set through BeginInvoke like the
                // updates above.
                if (IsHandleCreated)
                    BeginInvoke(new Action(() => { lbl_compayName.Text = dtUserInfo.Rows[0]["khName"].ToString(); }));
                userInfo.Nsrmc = dtUserInfo.Rows[0]["khName"].ToString();
            }
            // Tables 1 and 2 are stored even when they are empty.
            DataTable dtKpContract = ds.Tables[1];//开票合同信息
            userInfo.dtKpContract = dtKpContract;

            DataTable dtSkwContractInfo = ds.Tables[2];//税控维护合同信息
            userInfo.dtSkwContract = dtSkwContractInfo;

            if (dtKpContract != null && dtKpContract.Rows.Count > 0)
            {
                // The first contract row supplies the days remaining, the end date (now when it
                // cannot be converted) and the amount (0 when it cannot be converted).
                int countDown = Utils.StrToInt(dtKpContract.Rows[0]["endays"].ToString(), 0);
                userInfo.CountDown = countDown;
                userInfo.ExpDate = Utils.ObjectToDateTime(dtKpContract.Rows[0]["EndDate"], DateTime.Now);
                userInfo.Amount = Utils.ObjToDecimal(dtKpContract.Rows[0]["Amount"], 0M);//金额
            }


            // The user counts as a member when any maintenance contract row matches this filter,
            // and the first such row gives the assigned service contact.
            if (dtSkwContractInfo.Select("UserTable254_2221=398").Length > 0)
            {
                userInfo.IsMember = true;
                userInfo.ZhuanShuKeFu = dtSkwContractInfo.Select("UserTable254_2221=398")[0]["ZhuanShuKeFu"].ToString();
                int totalRecords = 0;
                // totalRecords is filled by the call; when it is 0 the method returns without
                // loading the service company info.
                DataTable dtkeFuFile = myWebService.get_article_list("kefu_manage", 0, 10, 1, " ", " sort_id desc ", out totalRecords);
                if (totalRecords == 0)
                {
                    return;
                }
                // Single quotes are doubled so the name is escaped inside the DataTable.Select
                // filter. If no article title matches the assigned contact, it is replaced by the
                // default entry when one exists, and the service company info is loaded here.
                if (dtkeFuFile.Select("title='" + userInfo.ZhuanShuKeFu.Replace("'", "''") + "'").Length == 0)
                {
                    //设置默认客服
                    foreach (DataRow kefu in dtkeFuFile.Select("title='王丽华'")) userInfo.ZhuanShuKeFu = kefu["title"].ToString();
                    loadServiceCompanyInfo();
                    return;
                }
            }
            else
            {
                userInfo.IsMember = false;
            }

            // Non-members, and members whose assigned contact was found, load the service company
            // info here.
            loadServiceCompanyInfo();
        }
        #endregion

    }
}
