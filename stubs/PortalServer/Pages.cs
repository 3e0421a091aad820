// Stand-in for the portal's pages: article content pages, the payment pages (orders are recorded unpaid),
// the e-invoice platform's list and PDF download (web.hydzfp.com), and three test-only endpoints: /stub/pay?order=NO[&company=NAME] marks an order paid, /stub/sms?mobile=M
// shows the last SMS code sent to a mobile, /stub/contract?taxno=NO&days=N moves the end of the company's invoicing contracts to N days from now.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Web;

namespace PortalServer
{
    internal static class Pages
    {
        /// <summary>The page for a path, or null when the path is no page (then a file of the site is tried).</summary>
        public static byte[] Answer(string path, NameValueCollection query, NameValueCollection form, out string type)
        {
            type = "text/html; charset=utf-8";
            string text = null;
            lock (Store.Db)
            {
                switch (path.ToLowerInvariant())
                {
                    case "/galvivan/contentinfo.aspx":
                        text = Content(query["channel_id"], query["article_id"]);
                        break;
                    case "/api/payment/pinganyun/index.aspx":
                        if (form["CompanyName"] == null)
                            text = Order(query["order_id"]);
                        else
                        {
                            text = PingAnYun(form);
                            type = "application/json; charset=utf-8";
                        }
                        break;
                    case "/api/payment/wxapipay_client/index.aspx":
                        if (Find(query["Pay_order_no"]) == null && !string.IsNullOrEmpty(query["Pay_order_no"]))
                            Store.AddOrder(query["Pay_order_no"], query["CompanyName"], query["CompanyTax"], query["payamount"], query["ProductList"], query["paytype"], "0", "", "wxapipay_client");
                        text = Order(query["Pay_order_no"]);
                        break;
                    case "/ei_access/html/listbilling.do":
                        text = Invoices(query);
                        type = "application/javascript; charset=utf-8";
                        break;
                    case "/ei_access/html/downloadmobilepdf.do":
                        return Pdf(query, out type);
                    case "/stub/pay":
                        text = Pay(query["order"], query["company"]);
                        type = "text/plain; charset=utf-8";
                        break;
                    case "/stub/contract":
                        text = Contract(query["taxno"], query["days"]);
                        type = "text/plain; charset=utf-8";
                        break;
                    case "/stub/sms":
                        DataRow[] sent = Store.Db.Tables["sms"].Select("mobile=" + Store.Q(query["mobile"]), "add_time desc");
                        text = sent.Length == 0 ? null : sent[0]["code"].ToString();
                        type = "text/plain; charset=utf-8";
                        break;
                }
            }
            return text == null ? null : Encoding.UTF8.GetBytes(text);
        }

        private static string Html(string title, string body)
        {
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(title) + "</title></head><body><h3>"
                + HttpUtility.HtmlEncode(title) + "</h3>" + body + "</body></html>";
        }

        private static string Content(string channelId, string articleId)
        {
            int channel, article;
            if (!int.TryParse(channelId, out channel) || !int.TryParse(articleId, out article))
                return null;
            DataRow[] channels = Store.Db.Tables["channel"].Select("id=" + channel);
            DataTable table = channels.Length == 0 ? null : Store.Db.Tables[channels[0]["name"].ToString()];
            DataRow[] rows = table == null || !table.Columns.Contains("content") ? new DataRow[0] : table.Select("id=" + article);
            if (rows.Length == 0)
                return null;
            string time = table.Columns.Contains("add_time") ? "<p>" + ((DateTime)rows[0]["add_time"]).ToString("yyyy-MM-dd HH:mm") + "</p>" : "";
            return Html(rows[0]["title"].ToString(), time + "<div>" + rows[0]["content"] + "</div>");
        }

        /// <summary>JSONP: one page (limit, start from 1) of the invoices the tax number issued.</summary>
        private static string Invoices(NameValueCollection query)
        {
            int limit, start;
            int.TryParse(query["limit"], out limit);
            int.TryParse(query["start"], out start);
            DataRow[] rows = Store.Db.Tables["invoice"].Select("XSF_NSRSBH=" + Store.Q(query["nsrsbh"]), "KPRQ desc");
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            for (int i = Math.Max(0, (start - 1) * limit); i < Math.Min(rows.Length, start * limit); i++)
                data.Add(Store.Fields(rows[i]));
            return query["callback"] + "(" + Store.Json(new { result = "OK", rows = new { total = rows.Length.ToString(), data = data } }) + ")";
        }

        /// <summary>The PDF of the invoice named by pdfkey and by the order number inside the base64 JSON data.</summary>
        private static byte[] Pdf(NameValueCollection query, out string type)
        {
            type = "application/pdf";
            string data = Encoding.UTF8.GetString(Convert.FromBase64String((query["data"] ?? "").Replace(' ', '+')));
            Dictionary<string, object> request = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, object>>(data);
            if (Store.Db.Tables["invoice"].Select("PDF_KEY=" + Store.Q(query["pdfkey"]) + " and ORDER_NUM=" + Store.Q(request["order_num"].ToString())).Length == 0)
                return null;
            // In this stub every invoice that matches gets the same site file, upload/invoice.pdf,
            // unlike the real platform, which serves the PDF of that one invoice.
            return System.IO.File.ReadAllBytes(System.IO.Path.Combine(Store.Site, "upload", "invoice.pdf"));
        }

        private static DataRow Find(string orderNo)
        {
            DataRow[] rows = Store.Db.Tables["orders"].Select("order_no=" + Store.Q(orderNo));
            return rows.Length == 0 ? null : rows[0];
        }

        private static string Order(string orderNo)
        {
            DataRow order = Find(orderNo);
            if (order == null)
                return null;
            return Html("订单 " + orderNo, "<p>缴费单位：" + HttpUtility.HtmlEncode(order["company_name"].ToString()) + "</p><p>金额：" + ((decimal)order["amount"]).ToString("0.00")
                + " 元</p><p>状态：" + ((int)order["status"] == 1 ? "已支付" : "待支付") + "</p>");
        }

        /// <summary>Records an order from the posted form and answers its number and the payment page to encode in a QR code.</summary>
        private static string PingAnYun(NameValueCollection form)
        {
            decimal amount;
            if (form["CompanyName"].Trim() == "" || !decimal.TryParse(form["payamount"], out amount) || amount <= 0)
                return Store.Json(new { status = "0", msg = "缴费单位或缴费金额有误！" });
            string orderNo = "P" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + Store.Db.Tables["orders"].Rows.Count;
            Store.AddOrder(orderNo, form["CompanyName"].Trim(), form["CompanyTax"], form["payamount"], form["ProductList"], form["paytype"], form["manager_id"], form["remark"], "pinganyun");
            string page = "http://www.portal.example/api/payment/pinganyun/index.aspx?order_id=" + orderNo;
            return Store.Json(new { status = "1", msg = "下单成功", msg_body = new { order_id = orderNo, qr_code_info = new { qr_code = page } } });
        }

        private static string Contract(string taxNo, string days)
        {
            DataRow company = Store.Company("khTaxNo", taxNo);
            double value;
            if (company == null || !double.TryParse(days, out value))
                return null;
            foreach (DataRow row in Store.Db.Tables["kp_contract"].Select("company_id=" + company["id"]))
                row["EndDate"] = DateTime.Now.AddDays(value);
            return "ok";
        }

        private static string Pay(string orderNo, string company)
        {
            DataRow order = Find(orderNo);
            if (order == null && !string.IsNullOrEmpty(orderNo) && !string.IsNullOrEmpty(company))
                order = Store.AddOrder(orderNo, company, "", "0", "", "", "0", "", "stub");
            if (order == null)
                return null;
            order["status"] = 1;
            Console.WriteLine("PortalServer: order " + orderNo + " marked paid");
            return "paid " + orderNo;
        }
    }
}
