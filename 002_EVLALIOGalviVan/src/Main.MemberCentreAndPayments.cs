/*
 * Runs the member-centre and payment screens of the main form: the contact update with its resend
 * countdown, the background invoice query, the member fee paid by QR code, and the renewal flow
 * for existing customers, plus navigation, QR hover panels and border painting. In the renewal
 * flow, loadOldUserContract fills dtContract and builds one selection checkbox per contract row. A
 * tax-number lookup then fills dicItems_OldUser and dicItems_amount_OldUser and ticks the boxes
 * the customer already holds. Each tick rebuilds the selected-items panel and its total, and
 * payment posts that selection and polls until the order is paid. The selection panel must be
 * loaded first, because later steps find checkboxes by name and read dtContract rows by index.
 */
namespace EVLALIO.GalviVan
{
    using CefSharp.WinForms;
    using Ionic.Zip;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using ThoughtWorks.QRCode.Codec;
    using static EVLALIO.GalviVan.FunctionDll.WebService;
    using EVLALIO.GalviVan.Model;
    using EVLALIO.GalviVan.PopupForm;
    using EVLALIO.Common;
    using Timer = System.Windows.Forms.Timer;

    public partial class Main : Form
    {
        /// <summary>
        /// Each tick lowers countDown and shows the remaining count on the send button. When the
        /// count reaches exactly zero, the button text is restored, the button is enabled again,
        /// and the timer that raised the tick is stopped and disposed. For example, a count of 3
        /// shows 2 and then 1, and the next tick resets the button.
        /// </summary>
        private void T_countDown_Tick(object sender, EventArgs e)
        {
            this.countDown--;
            this.btn_sendMsg.Text = "重新发送（" + this.countDown + "）";
            if (this.countDown == 0)
            {
                this.btn_sendMsg.Text = "发送验证码";
                this.btn_sendMsg.Enabled = true;
                ((Timer) sender).Enabled = false;
                ((Timer) sender).Dispose();
            }
        }

        /// <summary>
        /// Checks run in a fixed order: the device tax number first (modal box), then name and
        /// mobile (red inline label and focus), then the verification code. Only when all are
        /// present and a code has been requested does it call UpdatePerson.
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                new MsgBox { msgStr = "请插入开票设备！" }.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(txt_Name.Text.Trim()))
            {
                lbl_info.ForeColor = System.Drawing.Color.Red;
                lbl_info.Text = "请输入联系人姓名！";
                lbl_info.Visible = true;
                txt_Name.Focus();
            }
            else if (string.IsNullOrEmpty(txt_mobile.Text.Trim()))
            {
                lbl_info.ForeColor = System.Drawing.Color.Red;
                lbl_info.Text = "请输入联系人手机号！";
                lbl_info.Visible = true;
                txt_mobile.Focus();
            }
            else
            {
                // An empty code only moves focus to the code box, with no message.
                if (!string.IsNullOrEmpty(txt_code.Text.Trim()))
                {
                    if (this.isSendMsg)
                    {
                        this.btn_submit.Enabled = false;
                        // Only the code is trimmed; name, mobile and qq are sent exactly as typed.
                        string response = GetWebService.UpdatePerson(this.txt_code.Text.Trim(), this.userInfo.UserId, this.txt_Name.Text, this.txt_mobile.Text, this.txt_qq.Text);
                        string status = JsonHelper.GetString(response, "status");
                        string msg = JsonHelper.GetString(response, "msg");
                        // Only status "0" counts as failure, and its msg is shown in red. Any
                        // other status value takes the success branch, which shows msg in green
                        // and returns to the home tab.
                        if (status == "0")
                        {
                            this.lbl_info.ForeColor = System.Drawing.Color.Red;
                            this.lbl_info.Text = msg;
                            this.lbl_info.Visible = true;
                            this.btn_submit.Enabled = true;
                        }
                        else
                        {
                            this.lbl_info.Visible = true;
                            this.lbl_info.ForeColor = System.Drawing.Color.Green;
                            this.lbl_info.Text = msg;
                            this.btn_submit.Enabled = true;
                            // Paints the green message, then waits 2000 ms on the UI thread so it
                            // stays up before the home tab is shown.
                            this.lbl_info.Refresh();
                            Thread.Sleep(2000);
                            this.MainTabControl.SelectedTab = this.home;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先获取验证码!");
                    }
                }
                else
                {
                    this.txt_code.Focus();
                }
            }
        }

        /// <summary>
        /// Empties panel_invoice by disposing the control at index 0 until the panel is empty. This
        /// works because disposing a child removes it from its parent's collection. Only disk type
        /// 1 can be queried; any other type just gets a message box.
        /// </summary>
        private void btn_QueryInvoice_Click(object sender, EventArgs e)
        {
            while (this.panel_invoice.Controls.Count > 0) this.panel_invoice.Controls[0].Dispose();
            if (userInfo.DiskType != 1)
            {
                new MsgBox { msgStr = "目前只支持税控盘发票信息查询！" }.ShowDialog();
            }
            else
            {
                // A loading label stays in the emptied panel while the background thread runs.
                Label label = new Label {
                    Text = "加载中....",
                    AutoSize = true,
                    Location = new System.Drawing.Point(170, 70),
                    Font = new System.Drawing.Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel)
                };
                this.panel_invoice.Controls.Add(label);
                // Start is called without an argument, so GetSKPJkGpInfo receives null. As a
                // background thread, it does not keep the process alive when the form closes.
                new Thread(new ParameterizedThreadStart(this.GetSKPJkGpInfo)) { IsBackground = true }.Start();
                // The button is hidden once the thread has started, so this handler cannot start a
                // second query from the same button.
                this.btn_QueryInvoice.Visible = false;
            }
        }

        /// <summary>
        /// Opens the reduction tab only when the device tax number has been read and the user is a
        /// member. Non-members see the message first and, after closing it, are sent to the member
        /// application page.
        /// </summary>
        private void btn_Recovery_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                new MsgBox { msgStr = "税控盘信息尚未读取完成，请耐心等待！", ljxfBtnVisibleState = false, Owner = this }.ShowDialog();
            }
            else if (!userInfo.IsMember)
            {
                new MsgBox { msgStr = "该功能仅对会员客户开放，欢迎你成为会员并享受会员带来的便利！\r\n客服电话：010-55550100", ljxfBtnVisibleState = false, MsgType = 1 }.ShowDialog(this);
                this.goApplyMemberPage();
            }
            else
            {
                this.MainTabControl.SelectedTab = this.tabreduction;
            }
        }

        private void pnl_productList_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // The border rectangle is fixed at 886 by 150 and does not follow the panel's actual
            // size.
            Rectangle rect = new Rectangle(0, 0, 886, 150);
            ControlPaint.DrawBorder(e.Graphics, rect, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid);
        }

        private void btn_payment_setup1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a single product entry, encodes a payment link with the company name, member
        /// amount, tax number, that entry and a locally generated order number, shows it as a QR
        /// code on step 2, and starts polling for payment.
        /// </summary>
        private void btn_ApplyMember_payment_Click(object sender, EventArgs e)
        {
            // The entry uses the same underscore layout as the renewal entries: id, flag, 12,
            // amount, type. Concatenating with "" makes the whole expression a string, and
            // true.ToString() gives "True". For example, a member amount of 300 gives
            // "398_True_12_300_2".
            string str = "" + 398 + "_" + true.ToString() + "_" + 12 + "_" + userInfo.MemberAmount + "_" + 2;
            // The order number goes into the Pay_order_no field because Apply_member_Tick polls
            // with that field. The renewal flow writes the same field, so starting one flow
            // changes the order the other flow's timer checks.
            Pay_order_no = "B" + Utils.GetOrderNumber();
            // Text parts are URL-encoded. The amount is written with the decimal's default
            // formatting in the current culture.
            string str2 = "http://www.portal.example/api/payment/wxapipay_client/index.aspx?CompanyName=" + HttpUtility.UrlEncode(userInfo.Nsrmc) + "&payamount=" + userInfo.MemberAmount + "&CompanyTax=" + HttpUtility.UrlEncode(userInfo.Nsrsbh) + "&ProductList=" + HttpUtility.UrlEncode(str) + "&paytype=" + 7 + "&Pay_order_no=" + HttpUtility.UrlEncode(Pay_order_no);
            // Byte mode at 4 pixels per module with medium error correction. Version 0 lets the
            // encoder choose the smallest QR version that fits the text.
            QRCodeEncoder encoder1 = new QRCodeEncoder {
                QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                QRCodeScale = 4,
                QRCodeVersion = 0,
                QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M
            };
            Image image = encoder1.Encode(str2);
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Dispose();
            this.img_ApplyMember_erweima.Image = image;
            this.img_ApplyMember_erweima.SizeMode = PictureBoxSizeMode.StretchImage;
            this.tbc_MemberApply.SelectedTab = this.apply_steup2;
            // Polls every 3000 ms until the order is reported paid, then stops and disposes the
            // timer. No time limit is applied here. A new payment replaces the previous timer.
            if (this.timer_ApplyMember != null) this.timer_ApplyMember.Dispose();
            // Setting Enabled to true already starts the timer, and the later Start call leaves it
            // in the same state.
            Timer timer = this.timer_ApplyMember = new Timer {
                Interval = 0xbb8,
                Enabled = true
            };
            timer.Tick += new EventHandler(this.Apply_member_Tick);
            timer.Start();
        }

        /// <summary>
        /// Holds the current member-payment poller so a repeated payment click can dispose the
        /// earlier one.
        /// </summary>
        private Timer timer_ApplyMember;

        /// <summary>
        /// Each tick makes a blocking web-service call on the UI thread. Once the order is reported
        /// paid, the shown expiry is computed locally as one year from the moment the poll
        /// succeeds, not read from the server.
        /// </summary>
        private void Apply_member_Tick(object sender, EventArgs e)
        {
            if (this.myWebService.is_order_payment(this.Pay_order_no, this.userInfo.Nsrmc))
            {
                this.label50.Text = "您已成功付费，服务有效期为：" + DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                this.tbc_MemberApply.SelectedTab = this.apply_steup3;
                // ThreadIsRunning is cleared when payment succeeds.
                this.userInfo.ThreadIsRunning = false;
                ((Timer) sender).Enabled = false;
                ((Timer) sender).Dispose();
            }
        }

        private void btn_ApplyMember_Success_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.home;
        }

        private void btn_NewUser_Payment_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPage1;
        }

        /// <summary>
        /// Cached contract catalogue whose rows supply crm_id, title and sell_price. Checkbox
        /// names, the amount lookups and the product entries are all keyed by crm_id taken from
        /// this table.
        /// </summary>
        private System.Data.DataTable dtContract { get; set; }

        /// <summary>
        /// Shows renewal step 1 and builds its selection panel.
        /// </summary>
        private void btn_OldUser_Payment_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.oldUser_OnlinePayment_setup1;
            this.loadOldUserContract();
        }

        /// <summary>
        /// Fetches the catalogue only when it is null or empty, so a non-empty list is fetched once
        /// and reused. The arguments ask for page 1 with 50 rows of status 0, sorted by sort_id.
        /// The panel is rebuilt on every call, which resets every box to unchecked with Tag true.
        /// </summary>
        private void loadOldUserContract()
        {
            int totalcount = 0;
            if ((this.dtContract == null) || (this.dtContract.Rows.Count == 0))
            {
                // If this call still returns no rows, the existing panel contents are left as they
                // were.
                this.dtContract = this.myWebService.get_article_list("contract_manage", 0, 50, 1, "status=0", " sort_id asc", out totalcount);
            }
            if ((this.dtContract != null) && (this.dtContract.Rows.Count != 0))
            {
                DataRowCollection rows = this.dtContract.Rows;
                this.pnl_olduser_serviceItems.Controls.Clear();
                Label label = new Label {
                    AutoSize = true,
                    Location = new System.Drawing.Point(12, 6),
                    Text = "可选项目"
                };
                this.pnl_olduser_serviceItems.Controls.Add(label);
                // The invoicing box always takes slot 0, so contract boxes are laid out from slot
                // 1.
                CheckBox box = new CheckBox {
                    Name = "checkBox_KaiPiao",
                    Text = this.userInfo.kaipiao_contract_show_name,
                    AutoSize = true,
                    Location = new System.Drawing.Point(15, 30),
                    Tag = true
                };
                box.CheckedChanged += new EventHandler(this.OldUser_CheckBox_Click);
                this.pnl_olduser_serviceItems.Controls.Add(box);
                for (int i = 0; i < rows.Count; i++)
                {
                    CheckBox box2 = new CheckBox {
                        Name = "checkBox_" + rows[i]["crm_id"].ToString(),
                        Text = rows[i]["title"].ToString(),
                        AutoSize = true,
                        Location = new System.Drawing.Point(15 + (((i + 1) % 8) * 110), decimal.ToInt32(30 * (1M + Math.Floor((decimal) ((i + 1) / 8)))))
                    };
                    box2.Tag = true;
                    // CheckedChanged fires on both check and uncheck, so every change rebuilds the
                    // selected list.
                    box2.CheckedChanged += new EventHandler(this.OldUser_CheckBox_Click);
                    this.pnl_olduser_serviceItems.Controls.Add(box2);
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected-items panel from scratch, walking dtContract in row order so
        /// entries keep catalogue order. It needs loadOldUserContract to have built a box for every
        /// row, because Find(...)[0] is indexed directly.
        /// </summary>
        private void OldUser_CheckBox_Click(object sender, EventArgs e)
        {
            DataRowCollection rows = this.dtContract.Rows;
            this.pnl_olduser_productList.Controls.Clear();
            Label label = new Label {
                Location = new System.Drawing.Point(12, 6),
                AutoSize = true,
                Text = "已选项目"
            };
            this.pnl_olduser_productList.Controls.Add(label);
            int count = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                CheckBox box = this.pnl_olduser_serviceItems.Controls.Find("checkBox_" + rows[i]["crm_id"].ToString(), true)[0] as CheckBox;
                if (box.Checked)
                {
                    // count > 7 means eight entries are already placed, so the ninth checked row
                    // is unchecked and the pass stops. Unchecking raises CheckedChanged, so this
                    // handler runs again inside itself and rebuilds the list before the message
                    // box appears.
                    if (count > 7)
                    {
                        box.Checked = false;
                        new MsgBox { msgStr = "最多只能选择8个服务项目，如需帮助请联系客服， 咨询电话：010-55550100" }.ShowDialog(this);
                        break;
                    }
                    // The end date and amount saved from the tax-number lookup win over today's
                    // date and the catalogue sell_price. The sell_price column must hold decimal
                    // values for the cast to succeed.
                    DateTime enddate = DateTime.Now;
                    if (this.dicItems_OldUser.ContainsKey(rows[i]["crm_id"].ToString()))
                    {
                        enddate = this.dicItems_OldUser[rows[i]["crm_id"].ToString()];
                    }
                    decimal amount = (decimal) rows[i]["sell_price"];
                    if (this.dicItems_amount_OldUser.ContainsKey(rows[i]["crm_id"].ToString()))
                    {
                        amount = this.dicItems_amount_OldUser[rows[i]["crm_id"].ToString()];
                    }
                    // Every box's Tag was set to a bool when the box was created, so the cast
                    // holds. Each entry is placed at the current count, which gives entries 0 to
                    // 7.
                    this.addItems_oldUser(count, rows[i]["crm_id"].ToString(), box.Text, amount, (bool) box.Tag, enddate);
                    count++;
                }
            }
            CheckBox box2 = this.pnl_olduser_serviceItems.Controls.Find("checkBox_KaiPiao", true)[0] as CheckBox;
            // The invoicing entry comes after the contract entries, so it can take a ninth
            // position; the eight-item limit counts only contract rows.
            if (box2.Checked)
            {
                // The lookup fills both dictionaries under key "0" together, so the date is found
                // whenever the amount is. Without a lookup entry, the entry uses ServiceAmount
                // with today's date.
                if (this.dicItems_amount_OldUser.ContainsKey("0"))
                {
                    this.addItems_oldUser(count, "0", box2.Text, this.dicItems_amount_OldUser["0"], (bool) box2.Tag, this.dicItems_OldUser["0"]);
                }
                else
                {
                    this.addItems_oldUser(count, "0", box2.Text, this.userInfo.ServiceAmount, (bool) box2.Tag, DateTime.Now);
                }
            }
            this.calculationTotalAmount_oldUser();
        }

        /// <summary>
        /// Sums the amount text boxes in the selected-items panel. The search stays in that panel
        /// because the selection panel reuses the same checkBox_ names. A contract entry counts
        /// when its copy exists and is checked, and the invoicing entry counts whenever it exists.
        /// For example, 300.00 and 120.50 plus invoicing 200.00 show "620.50".
        /// </summary>
        private void calculationTotalAmount_oldUser()
        {
            DataRowCollection rows = this.dtContract.Rows;
            decimal num = 0M;
            for (int i = 0; i < rows.Count; i++)
            {
                Control[] controlArray = this.pnl_olduser_productList.Controls.Find("checkBox_" + rows[i]["crm_id"].ToString(), true);
                if ((controlArray.Length != 0) && (controlArray[0] as CheckBox).Checked)
                {
                    TextBox box = this.pnl_olduser_productList.Controls.Find("txtAmount_" + rows[i]["crm_id"].ToString(), true)[0] as TextBox;
                    // Parsing uses the current culture, as does the "#0.00" formatting that
                    // produced the text, so the value round-trips.
                    num += decimal.Parse(box.Text);
                }
            }
            Control[] controlArray2 = this.pnl_olduser_productList.Controls.Find("checkBox_0", true);
            if (controlArray2.Length != 0)
            {
                TextBox box2 = this.pnl_olduser_productList.Controls.Find("txtAmount_0", true)[0] as TextBox;
                num += decimal.Parse(box2.Text);
            }
            this.lbl_OldUser_Amount.Text = num.ToString("#0.00");
        }

        /// <summary>
        /// Places entry i on a three-column grid 268 pixels wide and 30 pixels tall per row. For
        /// example, i = 4 falls in row 1, column 1, giving the checkbox (283, 60) and the amount
        /// panel (360, 54). Nine entries fill three rows.
        /// </summary>
        private void addItems_oldUser(int i, string id, string ContractType, decimal amount, bool isNew, DateTime endDateTime)
        {
            int rowOffset = 0;
            int columnOffset = 0;
            rowOffset += decimal.ToInt32(30 * Math.Floor(((decimal) i) / 3M));
            columnOffset = 268 * (i % 3);
            // The copy is checked and disabled and carries the same name as its selection box; the
            // totals and payment code find it by that name inside this panel.
            CheckBox checkBox = new CheckBox {
                Name = "checkBox_" + id,
                Text = ContractType,
                Size = new System.Drawing.Size(78, 17),
                Checked = true,
                Enabled = false,
                Location = new System.Drawing.Point(15 + columnOffset, 30 + rowOffset)
            };
            checkBox.CheckedChanged += new EventHandler(this.OldUser_CheckBox_CheckedChanged);
            this.pnl_olduser_productList.Controls.Add(checkBox);
            Panel pnl_Amount = new Panel {
                Size = new System.Drawing.Size(185, 28),
                Location = new System.Drawing.Point(92 + columnOffset, 24 + rowOffset)
            };
            this.pnl_olduser_productList.Controls.Add(pnl_Amount);
            // The amount box is disabled, so a price can only come from the catalogue or the
            // customer lookup.
            TextBox txtAmount = new TextBox {
                Name = "txtAmount_" + id,
                Size = new System.Drawing.Size(58, 22),
                Text = amount.ToString("#0.00"),
                Location = new System.Drawing.Point(1, 3),
                Enabled = false
            };
            pnl_Amount.Controls.Add(txtAmount);
            Label lbl_yuan = new Label {
                Name = "lbl_yuan_" + id,
                AutoSize = true,
                Text = "元",
                Location = new System.Drawing.Point(58, 8)
            };
            pnl_Amount.Controls.Add(lbl_yuan);
            Label lbl_Exp = new Label {
                Name = "lbl_exp_" + id,
                AutoSize = true,
                Text = "Exp:" + endDateTime.ToString("yyyy/MM/dd"),
                Location = new System.Drawing.Point(77, 8)
            };
            pnl_Amount.Controls.Add(lbl_Exp);
        }

        private void OldUser_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.calculationTotalAmount_oldUser();
        }

        /// <summary>
        /// Runs on every text change and makes a blocking web-service lookup on each keystroke.
        /// Clearing the box reloads the selection panel from the cached catalogue, which unchecks
        /// everything and resets the Tags, then empties the selected list and zeroes the total.
        /// </summary>
        private void txt_olduser_payment_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_olduser_payment.Text.Trim()))
            {
                this.lbl_OldUser_CompanyName.Text = "";
                this.lbl_OldUser_TaxNo.Text = "";
                this.loadOldUserContract();
                this.pnl_olduser_productList.Controls.Clear();
                this.lbl_OldUser_Amount.Text = "0.00";
            }
            else
            {
                string text = this.txt_olduser_payment.Text.Trim();
                DataSet userInfoByTaxNo = this.myWebService.GetUserInfoByTaxNo(text);
                // Table 0 holds the customer, table 1 the invoicing service (EndDate, Amount) and
                // table 2 the held contracts. If table 0 has no rows, nothing on screen changes.
                System.Data.DataTable table = userInfoByTaxNo.Tables[0];
                if (table.Rows.Count != 0)
                {
                    this.lbl_OldUser_CompanyName.Text = table.Rows[0]["khName"].ToString();
                    this.lbl_OldUser_TaxNo.Text = table.Rows[0]["khTaxNo"].ToString();
                    this.pnl_olduser_productList.Controls.Clear();
                    Label label = new Label {
                        Location = new System.Drawing.Point(12, 6),
                        AutoSize = true,
                        Text = "已选项目"
                    };
                    this.pnl_olduser_productList.Controls.Add(label);
                    DataRowCollection rows = userInfoByTaxNo.Tables[2].Rows;
                    // The dictionaries are replaced on each successful lookup. Dictionary.Add
                    // throws if table 2 repeats an id.
                    this.dicItems_OldUser = new Dictionary<string, DateTime>();
                    this.dicItems_amount_OldUser = new Dictionary<string, decimal>();
                    for (int i = 0; i < rows.Count; i++)
                    {
                        // Find(...)[0] throws when the customer holds an id that has no box built
                        // from dtContract.
                        CheckBox box = this.pnl_olduser_serviceItems.Controls.Find("checkBox_" + rows[i]["UserTable254_2221"].ToString(), true)[0] as CheckBox;
                        this.dicItems_OldUser.Add(rows[i]["UserTable254_2221"].ToString(), (DateTime) rows[i]["UserTable254_2224"]);
                        this.dicItems_amount_OldUser.Add(rows[i]["UserTable254_2221"].ToString(), (decimal) rows[i]["UserTable254_2276"]);
                        // Tag is set to false before Checked so that the rebuild raised by the
                        // check already sends False for this held item.
                        box.Tag = false;
                        box.Checked = true;
                        // Rebuilt here too for a box that was already checked, which raises nothing.
                        this.OldUser_CheckBox_Click(box, EventArgs.Empty);
                    }
                    // Unlike the contract loop, no rebuild is called explicitly here. The
                    // invoicing entry only appears through CheckedChanged when the box actually
                    // changes state.
                    if (userInfoByTaxNo.Tables[1].Rows.Count > 0)
                    {
                        CheckBox box2 = this.pnl_olduser_serviceItems.Controls.Find("checkBox_KaiPiao", true)[0] as CheckBox;
                        this.dicItems_OldUser.Add("0", (DateTime) userInfoByTaxNo.Tables[1].Rows[0]["EndDate"]);
                        this.dicItems_amount_OldUser.Add("0", (decimal) userInfoByTaxNo.Tables[1].Rows[0]["Amount"]);
                        box2.Tag = false;
                        box2.Checked = true;
                    }
                    this.calculationTotalAmount_oldUser();
                }
            }
        }

        /// <summary>
        /// Rejects an empty or "----" customer field and a total that is not positive, then sends
        /// the selection as a pipe-separated product list. For example, new contract 105 at 300.00
        /// plus renewed invoicing at 200.00 gives "105_True_12_300.00_2|0_False_12_200.00_1".
        /// </summary>
        private void btn_OldUser_ZhiFu_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_olduser_payment.Text.Trim()) || (this.txt_olduser_payment.Text.Trim() == "----"))
            {
                MessageBox.Show("请输入正确的企业名称或税号！");
                this.txt_olduser_payment.Focus();
            }
            else
            {
                // The total label is always written with "#0.00", so it parses back to the
                // displayed amount.
                decimal result = decimal.Parse(this.lbl_OldUser_Amount.Text);
                if (result <= 0M)
                {
                    MessageBox.Show("缴费金额有误，请输入联系管理员！");
                }
                else
                {
                    string str = "";
                    DataRowCollection rows = this.dtContract.Rows;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        string str2 = rows[i]["crm_id"].ToString();
                        CheckBox box = this.pnl_olduser_serviceItems.Controls.Find("checkBox_" + str2, true)[0] as CheckBox;
                        if (box.Checked)
                        {
                            int num2 = 12;
                            // Each amount is read from the selected-items text box, so the value
                            // shown is the value sent. A ticked box past the limit was unchecked
                            // earlier and so is skipped here.
                            string text = (this.pnl_olduser_productList.Controls.Find("txtAmount_" + str2, true)[0] as TextBox).Text;
                            str = str + str2 + "_" + ((bool) box.Tag).ToString() + "_" + num2 + "_" + text + "_" + 2 + "|";
                        }
                    }
                    Control[] controlArray = this.pnl_olduser_productList.Controls.Find("checkBox_0", true);
                    if (controlArray.Length != 0)
                    {
                        TextBox box2 = this.pnl_olduser_productList.Controls.Find("txtAmount_0", true)[0] as TextBox;
                        bool flag = (bool) (this.pnl_olduser_serviceItems.Controls.Find("checkBox_Kaipiao", true)[0] as CheckBox).Tag;
                        str = str + 0 + "_" + flag.ToString() + "_" + 12 + "_" + box2.Text + "_" + 1 + "|";
                    }
                    // Each entry ends with '|', and trimming removes the last one so no empty
                    // entry follows it.
                    str = str.TrimEnd(new char[] { '|' });
                    string str3 = Utils.HttpPost("http://www.portal.example/api/payment/pinganyun/index.aspx", "CompanyName=" + HttpUtility.UrlEncode(this.lbl_OldUser_CompanyName.Text.Trim()) + "&payamount=" + result + "&CompanyTax=" + HttpUtility.UrlEncode(this.lbl_OldUser_TaxNo.Text.Trim()) + "&ProductList=" + HttpUtility.UrlEncode(str) + "&paytype=" + 7 + "&amounttype=2&manager_id=" + HttpUtility.UrlEncode(this.manager_id.ToString()) + "&manager_shop_id=" + HttpUtility.UrlEncode(this.manager_shop_id.ToString()) + "&remark=" + HttpUtility.UrlEncode(this.txt_OldUser_Remark.Text.Trim()));
                    // msg_body is itself a JSON string, so qr_code_info and order_id are read from
                    // it with further GetString calls.
                    string str4 = JsonHelper.GetString(str3, "msg_body");
                    if (JsonHelper.GetString(str3, "status") == "0")
                    {
                        new MsgBox { msgStr = JsonHelper.GetString(str3, "msg"), MsgType = 0 }.ShowDialog(this);
                    }
                    else
                    {
                        string info = JsonHelper.GetString(str4, "qr_code_info");
                        // Here the order number comes from the server reply, unlike the member
                        // flow, which generates its own.
                        this.Pay_order_no = JsonHelper.GetString(str4, "order_id");
                        string s = JsonHelper.GetString(info, "qr_code");
                        QRCodeEncoder encoder1 = new QRCodeEncoder {
                            QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                            QRCodeScale = 4,
                            QRCodeVersion = 0,
                            QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M
                        };
                        Image image = encoder1.Encode(s);
                        MemoryStream stream = new MemoryStream();
                        image.Save(stream, ImageFormat.Png);
                        stream.Dispose();
                        this.img_olduser_erweima.Image = image;
                        this.img_olduser_erweima.SizeMode = PictureBoxSizeMode.StretchImage;
                        this.tabControl1.SelectedTab = this.oldUser_OnlinePayment_setup2;
                        // Polls every 3000 ms until the server marks the order paid for this
                        // company, then stops and disposes the timer. A new payment replaces the
                        // previous timer.
                        if (this.timer_OldUser_Payment != null) this.timer_OldUser_Payment.Dispose();
                        Timer timer = this.timer_OldUser_Payment = new Timer {
                            Interval = 0xbb8,
                            Enabled = true
                        };
                        timer.Tick += new EventHandler(this.OldUser_Payment_Tick);
                        timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Holds the current renewal poller so a repeated payment replaces it instead of polling
        /// twice.
        /// </summary>
        private Timer timer_OldUser_Payment;

        /// <summary>
        /// Polls with the server's order id and the trimmed company name from the lookup label. On
        /// success it shows step 3, clears ThreadIsRunning and stops its own timer.
        /// </summary>
        private void OldUser_Payment_Tick(object sender, EventArgs e)
        {
            if (this.myWebService.is_man_order_payment(this.Pay_order_no, this.lbl_OldUser_CompanyName.Text.Trim()))
            {
                this.tabControl1.SelectedTab = this.oldUser_OnlinePayment_setup3;
                this.userInfo.ThreadIsRunning = false;
                ((Timer) sender).Enabled = false;
                ((Timer) sender).Dispose();
            }
        }

        /// <summary>
        /// Clearing the text fires TextChanged with an empty value, which resets the selections,
        /// list and total for the next customer.
        /// </summary>
        private void btn_OldUser_success_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.oldUser_OnlinePayment_setup1;
            this.txt_olduser_payment.Text = "";
        }

        private void pnl_olduser_serviceItems_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // The border is fixed at 892 by 120 pixels, whatever the panel's actual size.
            Rectangle rect = new Rectangle(0, 0, 892, 120);
            ControlPaint.DrawBorder(e.Graphics, rect, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid);
        }

        private void pnl_olduser_productList_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // Same fixed-size border for the selected-items panel, here 892 by 115.
            Rectangle rect = new Rectangle(0, 0, 892, 115);
            ControlPaint.DrawBorder(e.Graphics, rect, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid);
        }

        private void lbl_ServiceUrl_Click(object sender, EventArgs e)
        {
            // The label's Tag holds the address without a scheme. Process.Start hands the built
            // string to the shell, which opens it with the registered handler.
            Process.Start("http://" + this.lbl_ServiceUrl.Tag.ToString());
        }

        private void lbl_UnreadMessages_Number_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.notify;
        }

        private void btn_notice_more_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.notice_list;
        }

        /// <summary>
        /// Shares pnl_erweima and img_erweima with the share hover; the label text tells which QR
        /// is shown. The image is loaded from a site path stored in the PictureBox Tag.
        /// </summary>
        private void btn_weixin_MouseHover(object sender, EventArgs e)
        {
            this.lbl_ZiXun_TiShi.Text = "扫一扫立即咨询";
            this.img_erweima.ImageLocation = "http://www.portal.example" + ((PictureBox) sender).Tag.ToString();
            this.pnl_erweima.Visible = true;
        }

        private void btn_weixin_MouseLeave(object sender, EventArgs e)
        {
            this.pnl_erweima.Visible = false;
        }

        private void btn_qq_Click(object sender, EventArgs e)
        {
            // The sender's Tag is passed as the uin value of a tencent: link, which the shell
            // opens with whatever program handles that scheme.
            Process.Start("tencent://message/?uin=" + ((PictureBox) sender).Tag.ToString() + "&Site=fdfdf&Menu=yes");
        }

        /// <summary>
        /// Tag holds "channel_article"; for example, "56_1203" gives channel 56 and article 1203. A
        /// Tag without '_' throws at the index 1 lookup. The new QR replaces the old image, and the
        /// old one is disposed only after the swap, so the picture box never shows a disposed
        /// image.
        /// </summary>
        private void btn_fenxiang_MouseHover(object sender, EventArgs e)
        {
            this.lbl_ZiXun_TiShi.Text = "扫一扫立即分享";
            this.pnl_erweima.Visible = true;
            string articleId = ((PictureBox) sender).Tag.ToString().Split(new char[] { '_' })[1];
            string channelId = ((PictureBox) sender).Tag.ToString().Split(new char[] { '_' })[0];
            QRCodeEncoder encoder = new QRCodeEncoder {
                QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                QRCodeScale = 4,
                QRCodeVersion = 0,
                QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M
            };
            Image image = encoder.Encode("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=" + channelId + "&article_id=" + articleId);
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Dispose();
            Image old = this.img_erweima.Image;
            this.img_erweima.Image = image;
            if (old != null) old.Dispose();
            this.img_erweima.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void btn_fenxiang_MouseLeave(object sender, EventArgs e)
        {
            this.pnl_erweima.Visible = false;
        }

        /// <summary>
        /// Public entry into the online payment tab: the argument goes into the company name box
        /// and the wizard starts again at step 1.
        /// </summary>
        public void gotoPayment(string TaxNo)
        {
            this.MainTabControl.SelectedTab = this.online_payment;
            this.txt_Pay_CompanyName.Text = TaxNo;
            this.tbc_onlinePayment.SelectedTab = this.payment_step1;
        }

        /// <summary>
        /// Shows the first banner of list 9 in a modal image window. A null or empty list does
        /// nothing.
        /// </summary>
        private void btn_novice_guide_Click(object sender, EventArgs e)
        {
            System.Data.DataTable banner_list = this.myWebService.get_banner_list(9);
            if ((banner_list != null) && (banner_list.Rows.Count != 0))
            {
                WeixinImg img = new WeixinImg {
                    ImgUrl = "http://www.portal.example" + banner_list.Rows[0]["file_path"].ToString()
                };
                img.ShowDialog(this);
            }
        }

        /// <summary>
        /// Switches to the notice list in grid mode: the browser view and the two back buttons are
        /// hidden, and columns come from the designer, not from the data source.
        /// </summary>
        private void lbl_UnreadMessages_Number_Click_1(object sender, EventArgs e)
        {
            this.label36.Text = "当前位置：首页》通知公告";
            this.MainTabControl.SelectedTab = this.notice_list;
            this.dgvnewlist.Visible = true;
            this.webBrowsernews.Visible = false;
            this.dgvnewlist.AutoGenerateColumns = false;
            this.dgvnewlist.RowHeadersVisible = false;
            this.news_totalcount = 0;
            this.news_pageindex = 1;
            this.pictureBox5.Visible = false;
            this.pic_new_goback_home.Visible = false;
            // Resets paging to page 1 and loads the notice list from channel 56, newest first
            // within sort order. The total count is returned through the out field for pageinfo.
            this.dgvnewlist.DataSource = this.myWebService.get_article_list("News", 56, this.news_pagesize, this.news_pageindex, "", "sort_id asc,add_time desc", out this.news_totalcount);
            this.pageinfo(this.news_totalcount, this.news_pagesize, this.news_pageindex);
        }

        private void btn_menu_about_Click(object sender, EventArgs e)
        {
            this.MainTabControl.SelectedTab = this.aboutUs;
            // The about page is a fixed content page, channel 1018, article 1, loaded in the
            // embedded browser.
            this.wb_about.Navigate("http://www.portal.example/galvivan/contentinfo.aspx?channel_id=" + 1018 + "&article_id=" + 1);
        }

        /// <summary>
        /// ProcessCmdKey sees keys before the focused control. Every key other than Ctrl+Tab goes
        /// to the base handler unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true swallows Ctrl+Tab, so the key cannot cycle the tab controls.
            return (keyData == (Keys.Control | Keys.Tab)) || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
