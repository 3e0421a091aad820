/*
 * Two click handlers put the launch of an invoicing client, and of its web login page, behind the
 * same chain of checks; Dispose releases the form's components. Each handler gets a tax number,
 * loads the company's DataSet through myWebService and scans two service tables for expired or
 * soon-to-expire rows. When payment is needed, it sends the user to the online_payment tab. It
 * then requires contact details and shows any unread message, and only after all of that does it
 * start the desktop program or open a browser page. Both handlers write to isPayPlatformService,
 * the company labels and the payment tab controls, which the rest of Main shares.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CefSharp;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Web;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Drawing2D;
using EVLALIO.GalviVan.Model;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.Common;
using EVLALIO.GalviVan.PopupForm;

namespace EVLALIO.GalviVan
{
    public partial class Main : Form
    {
        /// <summary>
        /// Starts the desktop program and minimizes this window only if every check below falls
        /// through. Any dialog that leads to payment, a cancelled dialog or an acknowledged message
        /// returns early, so the launch is never reached on those paths.
        /// </summary>
        private void imgbtn_baiWangYun_Click(object sender, EventArgs e)
        {
            // Cleared first. Only the no-paid-service branch sets it to true, so every other path
            // leaves it false.
            isPayPlatformService = false;
            OpenSoftware openSoft = new OpenSoftware();
            string taxNo = "";
            MsgBox msg = new MsgBox();
            // An empty Nsrsbh means no stored tax number, so the user has to type one. Cancelling
            // that dialog ends the handler with nothing launched.
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                using (InputTaxNoYunKaiPiao inputTaxNo = new InputTaxNoYunKaiPiao())
                {
                    if (inputTaxNo.ShowDialog() != DialogResult.OK)
                        return;
                    taxNo = inputTaxNo.TaxNo;
                    inputTaxNo.Close();
                }
            }
            else
            {
                taxNo = userInfo.Nsrsbh;
            }
            // Tables[0] holds the company row (khname, id). Tables[1] and Tables[2] hold service
            // rows whose end dates are checked below.
            DataSet ds = myWebService.GetUserInfoByTaxNo(taxNo);
            if (ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                new MsgBox { msgStr = "企业信息不存在或已被删除，请联系服务单位，电话：000-00000000" }.ShowDialog(this);
                return;
            }
            // The labels are set before the service checks, so they are already filled on the
            // paths that end on the payment tab.
            lbl_compayTaxNo.Text = taxNo;
            lbl_compayName.Text = ds.Tables[0].Rows[0]["khname"].ToString();
            // No rows in either service table means no paid service at all. The message is shown,
            // isPayPlatformService is set to true, the tax number is prefilled in the payment form
            // and the handler stops.
            if (ds.Tables[1].Rows.Count == 0 && ds.Tables[2].Rows.Count == 0)
            {
                new MsgBox { MsgType = 2, msgStr = "您尚不是我们的付费用户，点击下方【立即缴费】，获取我们的尊享服务。如有疑问，请咨询当地服务商，电话：000-00000000" }.ShowDialog(this);
                isPayPlatformService = true;
                MainTabControl.SelectedTab = online_payment;
                txt_Pay_CompanyName.Text = taxNo;
                tbc_onlinePayment.SelectedTab = payment_step1;
                return;
            }
            else
            {
                // Rows are checked in order, and the first row that leads to payment ends the
                // handler. Example: an end date 10 days after server time gives TotalDays 10,
                // which lies inside (0, 30), so a skippable reminder appears. A value of 0 or less
                // counts as expired and forces the payment tab. A value of 30 or more passes
                // silently.
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    // Server time is fetched again for every row, so the local clock plays no part
                    // in expiry here. It is also the second argument to ObjectToDateTime; if that
                    // value is what comes back for an unreadable EndDate, the difference is 0 and
                    // the row counts as expired.
                    DateTime serverTime = WebService.GetWebService.GetServerDataTime();
                    DateTime enddate = Utils.ObjectToDateTime(row["EndDate"], serverTime);
                    if ((enddate - serverTime).TotalDays <= 0)
                    {
                        new MsgBox
                        {
                            msgStr = "您的【" + userInfo.kaipiao_contract_show_name + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2
                        }.ShowDialog(this);
                        MainTabControl.SelectedTab = online_payment;
                        txt_Pay_CompanyName.Text = taxNo;
                        tbc_onlinePayment.SelectedTab = payment_step1;
                        return;
                    }
                    else if ((enddate - serverTime).TotalDays > 0 && (enddate - serverTime).TotalDays < 30)
                    {
                        // OK on the reminder opens the payment tab and stops the handler. Skipping
                        // lets the loop go on to the next row, and then on to the rest of the
                        // checks.
                        if (new MsgBox
                        {
                            msgStr = "您的【" + userInfo.kaipiao_contract_show_name + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2,
                            IsShowSkip = true
                        }.ShowDialog(this) == DialogResult.OK)
                        {
                            MainTabControl.SelectedTab = online_payment;
                            txt_Pay_CompanyName.Text = taxNo;
                            tbc_onlinePayment.SelectedTab = payment_step1;
                            return;
                        }
                    }
                }
                // The same expiry rule applies to the second service table. It keeps its end date
                // in the UserTable254_2224 column and takes the service name from the row's
                // ContractName rather than from userInfo.
                foreach (DataRow row in ds.Tables[2].Rows)
                {
                    DateTime serverTime = WebService.GetWebService.GetServerDataTime();
                    DateTime enddate = Utils.ObjectToDateTime(row["UserTable254_2224"], serverTime);
                    if ((enddate - serverTime).TotalDays <= 0)
                    {
                        new MsgBox
                        {
                            msgStr = "您的【" + row["ContractName"] + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2
                        }.ShowDialog(this);
                        MainTabControl.SelectedTab = online_payment;
                        txt_Pay_CompanyName.Text = taxNo;
                        tbc_onlinePayment.SelectedTab = payment_step1;
                        return;
                    }
                    else if ((enddate - serverTime).TotalDays > 0 && (enddate - serverTime).TotalDays < 30)
                    {
                        if (new MsgBox
                        {
                            msgStr = "您的【" + row["ContractName"] + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2,
                            IsShowSkip = true
                        }.ShowDialog(this) == DialogResult.OK)
                        {
                            MainTabControl.SelectedTab = online_payment;
                            txt_Pay_CompanyName.Text = taxNo;
                            tbc_onlinePayment.SelectedTab = payment_step1;
                            return;
                        }
                    }
                }
            }

            // Reached only when no service row forced payment. The id cast needs the column to
            // hold a boxed int, or it throws. With no contact record, the contact editor opens;
            // Cancel there aborts the launch, and any other result lets the flow continue.
            DataSet ds_user = myWebService.GetCrmPersonInfo((int)ds.Tables[0].Rows[0]["id"]);
            if (ds_user == null || ds_user.Tables[0] == null || ds_user.Tables[0].Rows.Count == 0)
            {
                new MsgBox { msgStr = "系统中尚无您的联系方式，为了更方便、更高效的为您服务，请完善开票人员信息！", MsgType = 0 }.ShowDialog(this);
                UpdateContactsInfo updateContactInfo = new UpdateContactsInfo { CrmUserId = (int)ds.Tables[0].Rows[0]["id"] };
                if (updateContactInfo.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
            }
            int count2 = 0;
            // count2 reports how many unread messages there are. Only the first row of the
            // returned table is read.
            DataTable dt_inforow = myWebService.GetUnReadMessage(ds.Tables[0].Rows[0]["khname"].ToString(), out count2);
            if (count2 > 0)
            {
                string IsShowBtn = dt_inforow.Rows[0]["is_invoicing_contract_tips"].ToString();
                // With the tips flag "1", the message appears only if Tables[1] has a row and the
                // message's expiry time is later than that row's EndDate. Example: an expiry 60
                // days ahead against an EndDate 20 days ahead shows it; the reverse does not. This
                // comparison falls back to DateTime.Now, not server time.
                if (IsShowBtn == "1")
                {
                    if (dt_inforow.Rows[0]["invoicing_contract_expire_datetime"].ToString() != null && ds.Tables[1].Rows.Count > 0)
                    {
                        DateTime contractEndDate = Utils.ObjectToDateTime(dt_inforow.Rows[0]["invoicing_contract_expire_datetime"]);
                        DateTime endDate = Utils.ObjectToDateTime(ds.Tables[1].Rows[0]["EndDate"], DateTime.Now);
                        if (contractEndDate > endDate)
                        {
                            // show_time_number goes to the constructor and becomes 0 if it is not
                            // an integer. OK from the dialog ends the handler without launching
                            // anything.
                            InfoDetails infoDetails = new InfoDetails(Utils.StrToInt(dt_inforow.Rows[0]["show_time_number"].ToString(), 0))
                            {
                                Id = Utils.StrToInt(dt_inforow.Rows[0]["id"].ToString(), 0),
                                ReadCompanyName = ds.Tables[0].Rows[0]["khname"].ToString(),
                                IsShowBtn = IsShowBtn == "1",
                                TaxNo = taxNo
                            };
                            if (infoDetails.ShowDialog(this) == DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Any flag other than "1" shows the message unconditionally, and in that case
                    // IsShowBtn is false.
                    InfoDetails infoDetails = new InfoDetails(Utils.StrToInt(dt_inforow.Rows[0]["show_time_number"].ToString(), 0))
                    {
                        Id = Utils.StrToInt(dt_inforow.Rows[0]["id"].ToString(), 0),
                        ReadCompanyName = ds.Tables[0].Rows[0]["khname"].ToString(),
                        IsShowBtn = IsShowBtn == "1",
                        TaxNo = taxNo
                    };
                    if (infoDetails.ShowDialog(this) == DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // The launch happens only while openSoft.RunningState is false. The CRM update is
            // started without waiting for its result. The two-second sleep blocks the UI thread
            // before this window is minimized.
            if (!openSoft.RunningState)
            {
                myWebService.updatecrmusersAsync(taxNo, userInfo.Swjgmc, "2.0.6");
                openSoft.OpenBaiWangFaPiao();
                System.Threading.Thread.Sleep(2000);
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Runs the same checks as the first handler in the same order, with the same early
        /// returns. Only the final step differs: it opens the login page in the default browser
        /// instead of starting the desktop program, and the window stays as it is.
        /// </summary>
        private void open_baiWangYunWeb_Click(object sender, EventArgs e)
        {
            isPayPlatformService = false;
            OpenSoftware openSoft = new OpenSoftware();
            string taxNo = "";
            MsgBox msg = new MsgBox();
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                using (InputTaxNoYunKaiPiao inputTaxNo = new InputTaxNoYunKaiPiao())
                {
                    if (inputTaxNo.ShowDialog() != DialogResult.OK)
                        return;
                    taxNo = inputTaxNo.TaxNo;
                    inputTaxNo.Close();
                }
            }
            else
            {
                taxNo = userInfo.Nsrsbh;
            }
            // The same three-table DataSet drives every check in this handler, so a change to its
            // layout affects both handlers alike.
            DataSet ds = myWebService.GetUserInfoByTaxNo(taxNo);
            if (ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                new MsgBox { msgStr = "企业信息不存在或已被删除，请联系服务单位，电话：000-00000000" }.ShowDialog(this);
                return;
            }
            lbl_compayTaxNo.Text = taxNo;
            lbl_compayName.Text = ds.Tables[0].Rows[0]["khname"].ToString();
            // As in the first handler, empty service tables mean no paid service.
            // isPayPlatformService becomes true, and the user is taken to the first step of
            // payment with the tax number filled in.
            if (ds.Tables[1].Rows.Count == 0 && ds.Tables[2].Rows.Count == 0)
            {
                new MsgBox { MsgType = 2, msgStr = "您尚不是我们的付费用户，点击下方【立即缴费】，获取我们的尊享服务。如有疑问，请咨询当地服务商，电话：000-00000000" }.ShowDialog(this);
                isPayPlatformService = true;
                MainTabControl.SelectedTab = online_payment;
                txt_Pay_CompanyName.Text = taxNo;
                tbc_onlinePayment.SelectedTab = payment_step1;
                return;
            }
            else
            {
                // The first row that is expired, or whose reminder the user accepts, stops the
                // handler; a 10-day remainder asks, a 0-day remainder forces payment.
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    DateTime serverTime = WebService.GetWebService.GetServerDataTime();
                    DateTime enddate = Utils.ObjectToDateTime(row["EndDate"], serverTime);
                    if ((enddate - serverTime).TotalDays <= 0)
                    {
                        new MsgBox
                        {
                            msgStr = "您的【" + userInfo.kaipiao_contract_show_name + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2
                        }.ShowDialog(this);
                        MainTabControl.SelectedTab = online_payment;
                        txt_Pay_CompanyName.Text = taxNo;
                        tbc_onlinePayment.SelectedTab = payment_step1;
                        return;
                    }
                    else if ((enddate - serverTime).TotalDays > 0 && (enddate - serverTime).TotalDays < 30)
                    {
                        if (new MsgBox
                        {
                            msgStr = "您的【" + userInfo.kaipiao_contract_show_name + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2,
                            IsShowSkip = true
                        }.ShowDialog(this) == DialogResult.OK)
                        {
                            MainTabControl.SelectedTab = online_payment;
                            txt_Pay_CompanyName.Text = taxNo;
                            tbc_onlinePayment.SelectedTab = payment_step1;
                            return;
                        }
                    }
                }
                foreach (DataRow row in ds.Tables[2].Rows)
                {
                    DateTime serverTime = WebService.GetWebService.GetServerDataTime();
                    DateTime enddate = Utils.ObjectToDateTime(row["UserTable254_2224"], serverTime);
                    if ((enddate - serverTime).TotalDays <= 0)
                    {
                        new MsgBox
                        {
                            msgStr = "您的【" + row["ContractName"] + "】服务已经到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2
                        }.ShowDialog(this);
                        MainTabControl.SelectedTab = online_payment;
                        txt_Pay_CompanyName.Text = taxNo;
                        tbc_onlinePayment.SelectedTab = payment_step1;
                        return;
                    }
                    else if ((enddate - serverTime).TotalDays > 0 && (enddate - serverTime).TotalDays < 30)
                    {
                        if (new MsgBox
                        {
                            msgStr = "您的【" + row["ContractName"] + "】服务即将到期，点击下方【立即缴费】可续费您的服务！如有疑问，请联系服务单位电话：000-00000000",
                            MsgType = 2,
                            IsShowSkip = true
                        }.ShowDialog(this) == DialogResult.OK)
                        {
                            MainTabControl.SelectedTab = online_payment;
                            txt_Pay_CompanyName.Text = taxNo;
                            tbc_onlinePayment.SelectedTab = payment_step1;
                            return;
                        }
                    }
                }
            }
            // A missing contact record must be completed or the handler stops here; any result
            // except Cancel goes on.
            DataSet ds_user = myWebService.GetCrmPersonInfo((int)ds.Tables[0].Rows[0]["id"]);
            if (ds_user == null || ds_user.Tables[0] == null || ds_user.Tables[0].Rows.Count == 0)
            {
                new MsgBox { msgStr = "系统中尚无您的联系方式，为了更方便、更高效的为您服务，请完善开票人员信息！", MsgType = 0 }.ShowDialog(this);
                UpdateContactsInfo updateContactInfo = new UpdateContactsInfo { CrmUserId = (int)ds.Tables[0].Rows[0]["id"] };
                if (updateContactInfo.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
            }
            int count2 = 0;
            // Only the first unread message is considered, and only when count2 is above zero.
            DataTable dt_inforow = myWebService.GetUnReadMessage(ds.Tables[0].Rows[0]["khname"].ToString(), out count2);
            if (count2 > 0)
            {
                string IsShowBtn = dt_inforow.Rows[0]["is_invoicing_contract_tips"].ToString();
                if (IsShowBtn == "1")
                {
                    if (dt_inforow.Rows[0]["invoicing_contract_expire_datetime"].ToString() != null && ds.Tables[1].Rows.Count > 0)
                    {
                        DateTime contractEndDate = Utils.ObjectToDateTime(dt_inforow.Rows[0]["invoicing_contract_expire_datetime"]);
                        DateTime endDate = Utils.ObjectToDateTime(ds.Tables[1].Rows[0]["EndDate"], DateTime.Now);
                        if (contractEndDate > endDate)
                        {
                            InfoDetails infoDetails = new InfoDetails(Utils.StrToInt(dt_inforow.Rows[0]["show_time_number"].ToString(), 0))
                            {
                                Id = Utils.StrToInt(dt_inforow.Rows[0]["id"].ToString(), 0),
                                ReadCompanyName = ds.Tables[0].Rows[0]["khname"].ToString(),
                                IsShowBtn = IsShowBtn == "1",
                                TaxNo = taxNo
                            };
                            if (infoDetails.ShowDialog(this) == DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {
                    InfoDetails infoDetails = new InfoDetails(Utils.StrToInt(dt_inforow.Rows[0]["show_time_number"].ToString(), 0))
                    {
                        Id = Utils.StrToInt(dt_inforow.Rows[0]["id"].ToString(), 0),
                        ReadCompanyName = ds.Tables[0].Rows[0]["khname"].ToString(),
                        IsShowBtn = IsShowBtn == "1",
                        TaxNo = taxNo
                    };
                    if (infoDetails.ShowDialog(this) == DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // Checks the same RunningState flag as the desktop launch before opening the page, so
            // a running program also suppresses the browser.
            if (!openSoft.RunningState)
            {
                myWebService.updatecrmusersAsync(taxNo, userInfo.Swjgmc, "2.0.6");
                // Process.Start with a web address depends on shell execution to open it in the
                // default browser.
                System.Diagnostics.Process.Start("https://www.baiwang.com/personalUserCenter-ui/userLogin");
            }
        }

        /// <summary>
        /// Releases components only when disposing is true, meaning an explicit Dispose and not
        /// finalization, and then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
