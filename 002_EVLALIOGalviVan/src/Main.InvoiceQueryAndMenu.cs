/*
 * Collects ticket details from a tax device over two XML requests per type code, then lists them
 * in panel_invoice. It also runs several smaller jobs for the main form: it works out a status
 * from a cutoff month, clears session fields, zips files, loads a private font, drags the
 * borderless window, switches tabs, pages the notice list, and builds and totals payment items.
 * The device query is meant to run off the UI thread, so every control change goes through Invoke
 * or BeginInvoke. Shared state includes userInfo, the ycount row cursor, the isshownot
 * one-time-dialog flag and Online_Payment_CompanyInfo_DataSet, which addItems and
 * calculationTotalAmount both rely on through matching control names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using CefSharp;
using CefSharp.WinForms;
using Ionic.Zip;
using model = EVLALIO.GalviVan.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ThoughtWorks.QRCode.Codec;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.ApiService;
using EVLALIO.GalviVan.FunctionDll;
using EVLALIO.GalviVan.Model;
using EVLALIO.GalviVan.Properties;
using EVLALIO.Common;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 主界面。
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Takes an object parameter, the shape of a thread or thread-pool callback, and passes obj
        /// on unchanged when it restarts itself. For each type code it sends a GPXXCX request and
        /// then, if that succeeds, a JKSJCX request. Successful pairs are collected into fpxxlist
        /// and drawn only after all codes are done.
        /// </summary>
        private void GetSKPJkGpInfo(object obj)
        {
            try
            {
                // Set false by any error path that sends no rows to the panel; the panel is still
                // cleared, so an error leaves it empty.
                bool isdisk = true;
                // Row cursor for the panel labels, read and advanced only inside UI-thread
                // lambdas. Each row adds 30 before it is placed, so the first row lands at y=10
                // and the second at y=40.
                ycount = -20;
                // Queries run in this order, and rows are drawn in the same order, limited to the
                // codes whose two queries both returned success.
                string[] fplxdms = "026,004,005,006,007,025".Split(',');
                List<fpxx> fpxxlist = new List<fpxx>();

                foreach (string fplxdm in fplxdms)
                {
                    // The request XML is built by string concatenation from userInfo and
                    // ApplicationConfig values; only fplxdm changes from one pass to the next.
                    string sRequest_GPXX = "<?xml version=\"1.0\" encoding=\"gbk\"?>" +
                                    "<business comment=\"购票信息查询\" id=\"GPXXCX\">" +
                                    "<body yylxdm=\"1\"><input>" +
                                    "<nsrsbh>" + userInfo.Nsrsbh + "</nsrsbh>" +
                                    "<skpbh>" + userInfo.Skpbh + "</skpbh>" +
                                    "<skpkl>" + ApplicationConfig.Skpkl + "</skpkl>" +
                                    "<keypwd>" + ApplicationConfig.Keypwd + "</keypwd>" +
                                    "<fplxdm>" + fplxdm + "</fplxdm></input></body></business>";

                    // Output buffer that OperateDisk fills with the response XML; its capacity is
                    // MaxRequestLenght.
                    StringBuilder sResult_JKXX = new StringBuilder(MaxRequestLenght);
                    OperateDisk(sRequest_GPXX, sResult_JKXX);
                    XmlDocument xmlResult_XXMX = new XmlDocument();
                    xmlResult_XXMX.LoadXml(sResult_JKXX.ToString());
                    // The response is turned into JSON and unwrapped through business, body and
                    // output so that returncode and the other fields can be read by name.
                    string sResult = JsonConvert.SerializeXmlNode(xmlResult_XXMX);
                    sResult = JsonHelper.GetString(sResult, "business");
                    sResult = JsonHelper.GetString(sResult, "body");
                    sResult = JsonHelper.GetString(sResult, "output");
                    string returncode = JsonHelper.GetString(sResult, "returncode");
                    // zsyfs is taken from this first response and kept, because sResult is
                    // overwritten by the second query before the fpxx record is built.
                    string zsyfs = JsonHelper.GetString(sResult, "zsyfs");
                    // Only when the first query returns "00000000" is the second query sent for
                    // the same type code.
                    if (returncode == "00000000")
                    {
                        // Same request body with a different business id. xmlResult_XXMX is
                        // reused, and LoadXml replaces its previous content.
                        string sRequest_JKXX = "<?xml version=\"1.0\" encoding=\"gbk\"?>" +
                                    "<business comment=\"监控数据查询\" id=\"JKSJCX\">" +
                                    "<body yylxdm=\"1\"><input>" +
                                    "<nsrsbh>" + userInfo.Nsrsbh + "</nsrsbh>" +
                                    "<skpbh>" + userInfo.Skpbh + "</skpbh>" +
                                    "<skpkl>" + ApplicationConfig.Skpkl + "</skpkl>" +
                                    "<keypwd>" + ApplicationConfig.Keypwd + "</keypwd>" +
                                    "<fplxdm>" + fplxdm + "</fplxdm></input></body></business>";
                        sResult_JKXX = new StringBuilder(MaxRequestLenght);
                        OperateDisk(sRequest_JKXX, sResult_JKXX);
                        xmlResult_XXMX.LoadXml(sResult_JKXX.ToString());
                        sResult = JsonConvert.SerializeXmlNode(xmlResult_XXMX);
                        sResult = JsonHelper.GetString(sResult, "business");
                        sResult = JsonHelper.GetString(sResult, "body");
                        sResult = JsonHelper.GetString(sResult, "output");
                        returncode = JsonHelper.GetString(sResult, "returncode");
                        if (returncode == "00000000")
                        {
                            // kpjzsj must start with at least 8 digits (yyyyMMdd). A shorter value
                            // makes Substring throw, and the outer catch ends the whole run.
                            string jzsj = JsonHelper.GetString(sResult, "kpjzsj");

                            #region 发写判断

                            // Both sides are compared as yyyyMM integers. A cutoff in a later
                            // month gives green 已反写, the same month gives black 未反写, and an
                            // earlier month gives red 已逾期.
                            int curdate = int.Parse(DateTime.Now.ToString("yyyyMM"));
                            int currval = int.Parse(jzsj.Substring(0, 6));
                            string fixwritestr = "未知";
                            Color fixwritecolor = System.Drawing.Color.Black;
                            if (currval > curdate)
                            {
                                fixwritecolor = System.Drawing.Color.Green;
                                fixwritestr = "已反写";
                            }
                            else if (currval == curdate)
                            {
                                fixwritestr = "未反写";
                            }
                            else
                            {
                                fixwritecolor = System.Drawing.Color.Red;
                                fixwritestr = "已逾期";
                            }

                            #endregion 发写判断

                            // fpxx is a struct, so each record is a value. The foreach variable
                            // below is a fresh copy on every iteration, so each queued lambda
                            // reads its own record.
                            fpxx addfpxxinfo = new fpxx();
                            addfpxxinfo.fplxbm = fplxdm;
                            addfpxxinfo.sysl = zsyfs;
                            // Reformats the first eight characters of kpjzsj as yyyy-MM-dd for
                            // display.
                            addfpxxinfo.jzrq = jzsj.Substring(0, 4) + "-" + jzsj.Substring(4, 2) + "-" + jzsj.Substring(6, 2);
                            addfpxxinfo.isfanxiecolor = fixwritecolor;
                            addfpxxinfo.isfanxie = fixwritestr;

                            if (returncode == "00000000")
                            {
                                fpxxlist.Add(addfpxxinfo);
                            }                            
                        }
                        else if (returncode == "0000000A")
                        {
                            // Error text decides the branch: a message containing 没有安装 or the
                            // generic case shows a dialog once, while 次重试机会 prompts for a new
                            // password and retries.
                            string returnmsg = JsonHelper.GetString(sResult, "returnmsg");
                            if (returnmsg.IndexOf("没有安装") > -1)
                            {
                                if (isshownot)
                                {
                                    isdisk = false;
                                    isshownot = false; // 在同一次登陆软件后，只弹出次提示。
                                    // Invoke is synchronous, so this worker waits until the user
                                    // closes the modal dialog before it moves on to the next type
                                    // code.
                                    MsgBox mbbx = new MsgBox() { msgStr = "您尚未安装驱动程序，请使用一键求助联系服务单位或电话。\r\n客服电话：000-00000000", ljxfBtnVisibleState = false, Owner = this };
                                    this.Invoke(new Action(() => mbbx.ShowDialog())); // shown on the UI thread, which owns this form
                                }
                            }
                            else if (returnmsg.IndexOf("次重试机会") > -1)
                            {
                                // After the message box, update_pwd runs and then the whole method
                                // starts again from the first type code. The return skips the rest
                                // of this call, including the panel rebuild and the final button
                                // restore.
                                isdisk = false;
                                MessageBox.Show(returnmsg);
                                update_pwd();
                                GetSKPJkGpInfo(obj);
                                return;
                            }
                            else
                            {
                                // isshownot is shared with the other dialog branches, so only the
                                // first of these dialogs appears until something else sets the
                                // flag back to true.
                                if (isshownot)
                                {
                                    isdisk = false;
                                    isshownot = false; 
                                    MsgBox mbbx = new MsgBox() { msgStr = "软件异常，请反馈服务单位。\r\n客服电话：000-00000000", ljxfBtnVisibleState = false, Owner = this };
                                    this.Invoke(new Action(() => mbbx.ShowDialog())); // shown on the UI thread, which owns this form
                                }
                            }
                        }
                        else if (returncode != "00000016" && returncode != "00000014")
                        {
                            // Codes "00000016" and "00000014" fall through silently; that type
                            // code is then skipped with no row and no dialog.
                            if (isshownot)
                            {
                                isshownot = false; // 在同一次登陆软件后，只弹出次提示。
                                isdisk = false;
                                MsgBox mbbx = new MsgBox() { msgStr = "软件异常，请反馈服务单位。\r\n客服电话：000-00000000", ljxfBtnVisibleState = false, Owner = this };
                                this.Invoke(new Action(() => mbbx.ShowDialog())); // shown on the UI thread, which owns this form
                            }
                        }
                        // A 200 ms pause follows each type code whose first query succeeded,
                        // before the next device request.
                        Thread.Sleep(200);
                    }
                    else if (returncode != "00000016" && returncode != "00000002")
                    {
                        isdisk = false;
                        update_pwd();
                        GetSKPJkGpInfo(obj);
                        return;
                    }
                }

                // The clear is posted before any label additions. BeginInvoke callbacks run in
                // posting order, so old rows are gone before new ones arrive. Disposing a control
                // removes it from its parent, which is why the loop ends.
                this.BeginInvoke(new Action(() =>
                {
                    while (this.panel_invoice.Controls.Count > 0) this.panel_invoice.Controls[0].Dispose();
                }));
                // Rows are drawn only if no error path cleared isdisk during this run.
                if (isdisk)
                {
                    // The text label is 360 pixels wide, and the status label starts at x=360 on
                    // the same row, so the two read as columns.
                    int lbl_width = 360;
                    foreach (fpxx fpxxinfo in fpxxlist)
                    {
                        // The six branches below differ only in label prefix and control names
                        // (addinvoice1–6, fanxiezhuangtai1–6). A type code with no branch here
                        // gets no row.
                        if (fpxxinfo.fplxbm == "004")
                        {
                            #region 添加专票
                            if (this.IsHandleCreated)
                            {
                                // The outer callback builds the labels on the UI thread and
                                // advances ycount there, so rows stack in fpxxlist order. The Add
                                // calls are posted again and run after this callback returns.
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab1 = new Label();
                                    addlab1.Name = "addinvoice1";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string jj0 = "";
                                    // Pads the count to four characters with trailing spaces: 25
                                    // gets two spaces and 1000 gets none. This keeps the 开票截止日期
                                    // column roughly aligned in the fixed font.
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        jj0 += " ";
                                    }
                                    addlab1.Text = "专用发票：剩余份数 " + intval.ToString() + jj0 + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab1.Location = new Point(0, ycount);
                                    addlab1.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab1.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab1);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai1";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    // Same y as the text label on this row, because ycount was
                                    // advanced only once for the pair.
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                        else if (fpxxinfo.fplxbm == "005")
                        {
                            #region 机动车票
                            // Same pattern as the 004 branch, with 机动车票 text and index 2 names.
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab2 = new Label();
                                    addlab2.Name = "addinvoice2";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string zff = "";
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        zff += " ";
                                    }
                                    addlab2.Text = "机动车票：剩余份数 " + intval.ToString() + zff + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab2.Location = new Point(0, ycount);
                                    addlab2.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab2.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab2);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai2";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                        else if (fpxxinfo.fplxbm == "006")
                        {
                            #region 二手车票
                            // Same pattern, with 二手车票 text and index 3 names.
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab3 = new Label();
                                    addlab3.Name = "addinvoice3";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string jj1 = "";
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        jj1 += " ";
                                    }
                                    addlab3.Text = "二手车票：剩余份数 " + intval.ToString() + jj1 + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab3.Location = new Point(0, ycount);
                                    addlab3.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab3.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab3);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai3";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                        else if (fpxxinfo.fplxbm == "007")
                        {
                            #region 普通票
                            // Same pattern, with 普通发票 text and index 4 names.
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab4 = new Label();
                                    addlab4.Name = "addinvoice4";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string jj2 = "";
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        jj2 += " ";
                                    }
                                    addlab4.Text = "普通发票：剩余份数 " + intval.ToString() + jj2 + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab4.Location = new Point(0, ycount);
                                    addlab4.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab4.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab4);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai4";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                        else if (fpxxinfo.fplxbm == "025")
                        {
                            #region 卷式发票
                            // Same pattern, with 卷式发票 text and index 5 names.
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab5 = new Label();
                                    addlab5.Name = "addinvoice5";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string jj3 = "";
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        jj3 += " ";
                                    }
                                    addlab5.Text = "卷式发票：剩余份数 " + intval.ToString() + jj3 + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab5.Location = new Point(0, ycount);
                                    addlab5.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab5.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab5);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai5";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                        else if (fpxxinfo.fplxbm == "026")
                        {
                            #region 电子发票
                            // Same pattern, with 电子发票 text and index 6 names; this is the code
                            // queried first, so it becomes the top row when present.
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ycount = ycount + 30;
                                    Label addlab6 = new Label();
                                    addlab6.Name = "addinvoice6";
                                    int intval = Utils.StrToInt(fpxxinfo.sysl, 0);
                                    string jj4 = "";
                                    for (int i = 4; i > intval.ToString().Length; i--)
                                    {
                                        jj4 += " ";
                                    }
                                    addlab6.Text = "电子发票：剩余份数 " + intval.ToString() + jj4 + "开票截止日期：" + fpxxinfo.jzrq;
                                    addlab6.Location = new Point(0, ycount);
                                    addlab6.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    addlab6.Width = lbl_width;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(addlab6);
                                        }));
                                    }
                                    Label lblfxzt = new Label();
                                    lblfxzt.Name = "fanxiezhuangtai6";
                                    lblfxzt.Text = fpxxinfo.isfanxie;
                                    lblfxzt.ForeColor = fpxxinfo.isfanxiecolor;
                                    lblfxzt.Location = new Point(lbl_width, ycount);
                                    lblfxzt.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lblfxzt.Width = 120;
                                    if (this.IsHandleCreated)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            panel_invoice.Controls.Add(lblfxzt);
                                        }));
                                    }
                                }));
                            }
                            #endregion
                        }
                    }
                 }
            }
            catch (Exception ee)
            {
                // Any exception, including a malformed XML response or a short kpjzsj, ends the
                // run with the full exception text in a message box.
                MessageBox.Show(ee.ToString());
            }
            // Runs on every path, including after an exception, so the query button always comes
            // back while the form is open.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn_QueryInvoice.Visible = true;
                }));
            }
        }

        /// <summary>
        /// Fills userInfo.FxDetailInfo with one status string per entry in userInfo.Jzsj, using the
        /// same month comparison as GetSKPJkGpInfo. Any exception is swallowed, and FxDetailInfo
        /// then keeps its previous value.
        /// </summary>
        private void IsFx()
        {
            try
            {
                List<string> fxinfo = new List<string>();

                #region 发写判断
                int curdate = int.Parse(DateTime.Now.ToString("yyyyMM"));
                if (!curdate.Equals(0))
                {
                    if (curdate.ToString().Length > 5)
                    {
                        foreach (Match item in userInfo.Jzsj)
                        {
                            // Each match value must start with six digits in yyyyMM form;
                            // otherwise int.Parse or Substring throws into the empty catch.
                            int currval = int.Parse(item.Value.Substring(0, 6));
                            if (currval > curdate)
                            {
                                fxinfo.Add("已反写");
                            }
                            else if (currval == curdate)
                            {
                                fxinfo.Add("未反写");
                            }
                            else
                            {
                                fxinfo.Add("已逾期");
                            }
                        }
                    }
                }
                // When the loop produced fewer entries than there are matches, Jzsj.Count 未知
                // entries are appended after whatever was already added.
                if (fxinfo.Count < userInfo.Jzsj.Count)
                {
                    for (int i = 0; i < userInfo.Jzsj.Count; i++)
                    {
                        fxinfo.Add("未知");
                    }
                }   
                userInfo.FxDetailInfo = fxinfo;
                #endregion
            }
            catch (Exception ee)
            {                      
            }
        }

        /// <summary>
        /// Reports the bitness of the operating system, not of the running process.
        /// </summary>
        private bool Is64Bit()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                // 当前操作系统是64位
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets the logged-in company fields. Because Nsrsbh is emptied here, a second call
        /// returns at the guard and does nothing.
        /// </summary>
        private void ClearSKPInfo()
        {
            // nsrsbh为空，不需要进一步清空
            if (string.IsNullOrEmpty(userInfo.Nsrsbh))
            {
                return;
            }

            // The company fields are cleared directly, but the two labels are updated through
            // BeginInvoke so this method can be called from a worker thread.
            isShowEnterpriseInfoPopup = false;
            userInfo.UserId = 0;
            userInfo.Nsrsbh = "";
            userInfo.Nsrmc = "";
            userInfo.Skpbh = "";
            userInfo.Swjgmc = "";
            userInfo.Swjgdm = "";
            userInfo.ThreadIsRunning = false;
            userInfo.ZhuanShuKeFu = "";
            userInfo.IsMember = false;
            userInfo.Amount = 0;
            userInfo.ExpDate = DateTime.Now;
            userInfo.CountDown = 0;
            userInfo.DiskType = 0;
            userInfo.dtCompanyInfo = null;
            userInfo.dtKpContract = null;
            userInfo.dtSkwContract = null;
            this.lbl_compayName.BeginInvoke(new Action(() =>
            {
                lbl_compayName.Text = "---";
            }));
            this.lbl_compayTaxNo.BeginInvoke(new Action(() =>
            {
                lbl_compayTaxNo.Text = "---";
            }));
        }


        /// <summary>
        /// 压缩文件，可以选择性的压缩文件夹和文件
        /// </summary>
        /// <param name="list">要压缩的文件列表，可文件夹，路径为绝对路径</param>
        /// <param name="strZipName">压缩目标文件</param>
        /// <param name="IsDirStruct">true-包含目录结构</param>
        /// <returns>true-操作成功，false-操作失败</returns>
        public static bool CompressMulti(List<string> list, string strZipName, bool IsDirStruct)
        {
            try
            {
                // DotNetZip archive whose entry names are encoded with the system default code
                // page.
                using (ZipFile zip = new ZipFile(System.Text.Encoding.Default))
                {
                    foreach (string fileName in list)
                    {
                        // For a directory path that ends in a separator, Path.GetFileName returns
                        // an empty string, so the directory's contents go to the archive root even
                        // when IsDirStruct is true.
                        string name = Path.GetFileName(fileName);
                        //如果遍历的是文件夹
                        if (Directory.Exists(fileName))
                        {
                            // With IsDirStruct a folder is stored under its own name; without it,
                            // its contents are placed at the archive root.
                            if (IsDirStruct)
                                zip.AddDirectory(fileName, name);
                            else
                                zip.AddDirectory(fileName);
                        }
                        //如果遍历的是文件
                        if (File.Exists(fileName))
                        {
                            // Files always go to the archive root whatever IsDirStruct is. A path
                            // that is neither an existing file nor an existing directory is
                            // skipped without error.
                            zip.AddFile(fileName, "");
                        }
                    }
                    zip.Save(strZipName);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the Save to strZipName, is reported only as false; the
                // exception is not kept.
                return false;
            }
        }


        /// <summary>
        /// Loads the bundled font file from the font folder under the startup path and applies its
        /// first family to label1. No catch here, so a missing file throws to the caller.
        /// </summary>
        private void SetFont()
        {
            // 服务页面自定义字体
            string work_space = Application.StartupPath;
            PrivateFontCollection pfc = new PrivateFontCollection();
            pfc.AddFontFile(work_space + "/font/PingFang Bold.ttf");
            Font font = new Font(pfc.Families[0].Name, 16, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            label1.Font = font;
        }

        #region Events

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void area_top_menu_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point in the top area's own coordinates; MouseMove uses it as the
            // drag anchor.
            windownPoint = new Point(e.X, e.Y);
        }

        private void area_top_menu_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form by how far the cursor moved from the anchor. A press at (100,10)
                // followed by a move to (130,12) shifts the form 30 right and 2 down, which keeps
                // the grabbed point under the cursor.
                this.Location = new Point(this.Location.X + e.X - windownPoint.X, this.Location.Y + e.Y - windownPoint.Y);

            }
        }

        private void btn_home_MouseHover(object sender, EventArgs e)
        {
            // Hover shading shows only while the pointer is over the button; MouseLeave removes
            // the image.
            btn_home.BackgroundImage = Resources.bg_shade;
        }

        private void btn_home_MouseLeave(object sender, EventArgs e)
        {
            btn_home.BackgroundImage = null;
        }

        private void btn_product_MouseHover(object sender, EventArgs e)
        {
            btn_product.BackgroundImage = Resources.bg_shade;
        }

        private void btn_product_MouseLeave(object sender, EventArgs e)
        {
            btn_product.BackgroundImage = null;
        }

        /// <summary>
        /// Each menu button only switches MainTabControl to its page; no data is loaded here.
        /// </summary>
        private void btn_home_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = home;
        }

        private void btn_service_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = service;
        }

        private void btn_product_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = products;
        }

        private void btn_policy_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = qiyejinrong;
        }


        private void label44_Click(object sender, EventArgs e)
        {
         

        }

        private void label48_Click(object sender, EventArgs e)
        {
         
        }




        /// <summary>
        /// Opens the notice list from page 1. It hides the article browser and the back pictures,
        /// loads the first page of News items synchronously from myWebService, then draws the pager
        /// from the returned total.
        /// </summary>
        private void ImgNoticeMore_Click(object sender, EventArgs e)
        {
            label36.Text = "当前位置：首页>通知公告";
            MainTabControl.SelectedTab = notice_list;//切换到通知公告列表
            dgvnewlist.Visible = true;
            webBrowsernews.Visible = false;
            dgvnewlist.AutoGenerateColumns = false;
            dgvnewlist.RowHeadersVisible = false;
            news_totalcount = 0;
            news_pageindex = 1;
            pic_go_newlist.Visible = false;
            pic_new_goback_home.Visible = false;
            // news_totalcount is filled through the out argument. The list is sorted by sort_id
            // ascending, then add_time descending.
            dgvnewlist.DataSource = myWebService.get_article_list("News", 56, news_pagesize, news_pageindex, "", "sort_id asc,add_time desc", out news_totalcount);//获取新闻列表

            pageinfo(news_totalcount, news_pagesize, news_pageindex);
        }

        /// <summary>
        /// Switches to the payment tab only; unlike btn_onlinePayment_Click it leaves
        /// isPayPlatformService and the wizard step as they are.
        /// </summary>
        public void goonline_payment()
        {
            MainTabControl.SelectedTab = online_payment;
        }

        private void btn_onlinePayment_Click(object sender, EventArgs e)
        {
            // Cleared so that calculationTotalAmount sums the selected items instead of using the
            // platform service amount.
            isPayPlatformService = false;

            MainTabControl.SelectedTab = online_payment;
           
            // The pay company box gets the text currently in lbl_compayTaxNo, which is "---" after
            // ClearSKPInfo.
            txt_Pay_CompanyName.Text = lbl_compayTaxNo.Text;

            tbc_onlinePayment.SelectedTab = payment_step1;
                       
        }

        /// <summary>
        /// Adds one payable item to pnl_productList: a checkbox plus a panel with its amount and,
        /// optionally, an expiry label. The control names end with id, which is how
        /// calculationTotalAmount finds them again.
        /// </summary>
        private void addItems(int i, string id, string ContractType, decimal amount, bool isNew, DateTime endDateTime)
        {
            int row = 0;
            int clo = 0;
            // Items are laid out three per row, 30 pixels apart vertically and 285 horizontally.
            // For i=4 that gives row 30 and column 285, so the checkbox sits at (300,60) and the
            // amount panel at (395,54).
            row += decimal.ToInt32(30 * Math.Floor((decimal)i / 3));
            clo = 285 * (i % 3);
            CheckBox checkBox = new CheckBox();
            checkBox.Name = "checkBox_" + id;
            checkBox.Text = ContractType;
            checkBox.Size = new Size(90, 17);
            checkBox.BackColor = Color.Transparent;
            // New items start checked, and every toggle recomputes the total through
            // CheckBox_CheckedChanged.
            checkBox.Checked = true;
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            if (IsVisibleServiceExpDate)
            {
                checkBox.Location = new System.Drawing.Point(15 + clo, 30 + row);
            }
            else
            {
                checkBox.Location = new System.Drawing.Point(15 + clo, 30 + row);
            }
            pnl_productList.Controls.Add(checkBox);
            Panel pnl_Amount = new Panel();
            pnl_Amount.Size = new Size(185, 28);
            if (IsVisibleServiceExpDate)
            {
                pnl_Amount.Location = new Point(110 + clo, 24 + row);
            }
            else
            {
                pnl_Amount.Location = new Point(110 + clo, 24 + row);
            }
            pnl_productList.Controls.Add(pnl_Amount);
            TextBox txtAmount = new TextBox();
            txtAmount.Name = "txtAmount_" + id;
            txtAmount.Size = new Size(58, 22);
            // Written with "#0.00" and read back with decimal.Parse in calculationTotalAmount. The
            // box is disabled, so the user cannot edit the amount.
            txtAmount.Text = amount.ToString("#0.00");
            txtAmount.Location = new Point(1, 3);
            txtAmount.Enabled = false;
            pnl_Amount.Controls.Add(txtAmount);
            Label lbl_yuan = new Label();
            lbl_yuan.Name = "lbl_yuan_" + id;
            lbl_yuan.AutoSize = true;
            lbl_yuan.Text = "元";
            lbl_yuan.Location = new Point(58, 8);
            pnl_Amount.Controls.Add(lbl_yuan);
            // The expiry label is added only when IsVisibleServiceExpDate is set, placed inside
            // the amount panel after the currency label.
            if (IsVisibleServiceExpDate)
            {
                Label lbl_Exp = new Label();
                lbl_Exp.Name = "lbl_exp_" + id;
                lbl_Exp.AutoSize = true;
                lbl_Exp.Text = "Exp:" + endDateTime.ToString("yyyy/MM/dd");
                lbl_Exp.Location = new Point(70 + 7, 8);
                pnl_Amount.Controls.Add(lbl_Exp);
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // 发票类型复选事件
            calculationTotalAmount();
        }

        /// <summary>
        /// Recomputes lbl_Pay_Amount from the checked items. Table 2 rows supply the item ids in
        /// column UserTable254_2221, which must match the ids used in addItems.
        /// </summary>
        private void calculationTotalAmount()
        {
            DataRowCollection drc_ContractInfo = Online_Payment_CompanyInfo_DataSet.Tables[2].Rows;
            decimal totalAmount;
            totalAmount = 0;
            for (int i = 0; i < drc_ContractInfo.Count; i++)
            {
                // A row with no matching checkbox is skipped rather than treated as an error.
                Control[] cs = pnl_productList.Controls.Find("checkBox_" + drc_ContractInfo[i]["UserTable254_2221"].ToString(), true);
                if (cs.Length == 0)
                {
                    continue;
                }
                if ((cs[0] as CheckBox).Checked == false)//没有选
                {
                    continue;
                }
                // Assumes every checkbox found above has a matching txtAmount_ control with the
                // same id; otherwise indexing [0] throws.
                TextBox txtAmount = pnl_productList.Controls.Find("txtAmount_" + drc_ContractInfo[i]["UserTable254_2221"].ToString(), true)[0] as TextBox;
                totalAmount += decimal.Parse(txtAmount.Text);
            }
            // The KaiPiao item counts only when table 1 has rows. In that case checkBox_KaiPiao
            // and txtAmount_KaiPiao must exist in the panel, or Find(...)[0] throws. For example,
            // checked items of 100.00 and 50.50 plus a checked KaiPiao of 20.00 total 170.50.
            if (Online_Payment_CompanyInfo_DataSet.Tables[1].Rows.Count !=0 && (pnl_productList.Controls.Find("checkBox_KaiPiao", true)[0] as CheckBox).Checked)
            {
                totalAmount += decimal.Parse((pnl_productList.Controls.Find("txtAmount_KaiPiao", true)[0] as TextBox).Text);
            }
            //如果是办理平台缴费,则只缴平台
            if (isPayPlatformService)
            {
                // In platform-service mode the summed value is discarded and replaced by
                // userInfo.platform_service_amount.
                totalAmount = userInfo.platform_service_amount;
            }
            lbl_Pay_Amount.Text = totalAmount.ToString("#0.00");

        }

        /// <summary>
        /// One row of GetSKPJkGpInfo results, holding the type code, count text, formatted date,
        /// status text and status colour that the panel labels display.
        /// </summary>
        struct fpxx
        {
            public string fplxbm;//发票类型代码
            public string sysl;//发票数量
            public string jzrq;//截止日期
            public string isfanxie;//发写状态
            public Color isfanxiecolor;//发写状态颜色

        }



        #endregion
    }
}
