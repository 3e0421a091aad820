// Stand-in for the portal's SOAP web service (/api/webservice.asmx, namespace http://tempuri.org/):
// the 28 web methods the client proxy calls, each answered from the data in Store.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Services;

namespace PortalServer
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class PortalService : WebService
    {
        private static readonly Random random = new Random();

        private static DataTable Db(string name)
        {
            return Store.Db.Tables[name];
        }

        [WebMethod]
        public DataTable get_article_list(string category, int typeId, int pagesize, int pageindex, string strwhere, string sort, out int totalcount)
        {
            lock (Store.Db)
                return Store.Page(Db(category), Store.And(typeId > 0 ? "category_id=" + typeId : "", strwhere), sort, pagesize, pageindex, out totalcount);
        }

        [WebMethod]
        public DataTable ReadArticleList(string category, int typeId, int pagesize, int pageindex, string strwhere, string companyName, string sort, out int totalcount)
        {
            lock (Store.Db)
            {
                DataTable table = Db(category).Copy();
                table.Columns.Add("isread", typeof(int));
                int channelId = Store.ChannelId(category);
                foreach (DataRow row in table.Rows)
                    row["isread"] = Store.IsRead(row["id"], channelId, companyName) ? 1 : 0;
                return Store.Page(table, Store.And(typeId > 0 ? "category_id=" + typeId : "", strwhere), sort, pagesize, pageindex, out totalcount);
            }
        }

        [WebMethod]
        public DataTable get_Backups_list(int pagesize, int pageindex, string strwhere, string sort, out int totalcount)
        {
            lock (Store.Db)
                return Store.Page(Db("backups"), strwhere, sort, pagesize, pageindex, out totalcount);
        }

        [WebMethod]
        public DataTable get_category_list(string channelName, int parentId)
        {
            lock (Store.Db)
                return Store.Take(Db("category"), "channel_id=" + Store.ChannelId(channelName) + " and parent_id=" + parentId, "sort_id asc");
        }

        [WebMethod]
        public DataTable get_banner_list(int type)
        {
            lock (Store.Db)
                return Store.Take(Db("banner"), "type=" + type, "sort_id asc");
        }

        [WebMethod]
        public string get_article_model(int id, string channelName)
        {
            lock (Store.Db)
            {
                DataRow[] rows = Db(channelName).Select("id=" + id);
                object fields = rows.Length == 0 ? new Dictionary<string, object>() : Store.Fields(rows[0]);
                return Store.Json(new Dictionary<string, object> { { "model", new Dictionary<string, object> { { "fields", fields } } } });
            }
        }

        [WebMethod]
        public void add_read_article(int articleId, int channelId, string companyName)
        {
            lock (Store.Db)
                Store.MarkRead(articleId, channelId, companyName);
        }

        [WebMethod]
        public void add_read_all_article(string channelName, int channelId, string companyName)
        {
            lock (Store.Db)
                foreach (DataRow row in Db(channelName).Rows)
                    Store.MarkRead((int)row["id"], channelId, companyName);
        }

        [WebMethod]
        public bool is_apply_trial(int articleId, int channelId, string companyName)
        {
            lock (Store.Db)
                return Db("trial").Select("article_id=" + articleId + " and channel_id=" + channelId + " and company_name=" + Store.Q(companyName)).Length > 0;
        }

        [WebMethod]
        public bool add_apply_trial(string channelName, int articleId, string companyName, string taxNo, string contactName, string mobile)
        {
            lock (Store.Db)
            {
                int channelId = Store.ChannelId(channelName);
                if (channelId < 0)
                    return false;
                Db("trial").Rows.Add(Store.NextId(Db("trial")), channelId, articleId, companyName, taxNo, contactName, mobile, DateTime.Now);
                return true;
            }
        }

        /// <summary>Tables: the company (by tax number or name), its invoicing contract (with endays), its other contracts.</summary>
        [WebMethod]
        public DataSet GetUserInfoByTaxNo(string taxNo)
        {
            lock (Store.Db)
            {
                DataTable company = Store.Take(Db("company"), "khTaxNo=" + Store.Q(taxNo) + " or khName=" + Store.Q(taxNo), "id asc");
                object id = company.Rows.Count == 0 ? (object)0 : company.Rows[0]["id"];
                DataTable contract = Store.Take(Db("kp_contract"), "company_id=" + id, "EndDate desc");
                contract.Columns.Add("endays", typeof(int));
                foreach (DataRow row in contract.Rows)
                    row["endays"] = (int)Math.Floor(((DateTime)row["EndDate"] - DateTime.Now).TotalDays);
                DataSet ds = new DataSet("userinfo");
                ds.Tables.Add(company);
                ds.Tables.Add(contract);
                ds.Tables.Add(Store.Take(Db("service"), "company_id=" + id, "id asc"));
                return ds;
            }
        }

        [WebMethod]
        public DataSet GetCrmPersonInfo(int crmUserId)
        {
            lock (Store.Db)
            {
                DataSet ds = new DataSet("person");
                ds.Tables.Add(Store.Take(Db("person"), "crm_user_id=" + crmUserId, "id asc"));
                return ds;
            }
        }

        /// <summary>Pop-up messages (show_time_number &gt; 0) that the company has not read yet, newest first.</summary>
        [WebMethod]
        public DataTable GetUnReadMessage(string companyName, out int count)
        {
            lock (Store.Db)
            {
                DataTable table = Store.Take(Db("message_notify"), "show_time_number>0", "add_time desc");
                int channelId = Store.ChannelId("message_notify");
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                    if (Store.IsRead(table.Rows[i]["id"], channelId, companyName))
                        table.Rows.RemoveAt(i);
                count = table.Rows.Count;
                return table;
            }
        }

        [WebMethod]
        public int GetUnreadNoticeNumber(string taxNo)
        {
            lock (Store.Db)
            {
                DataRow company = Store.Company("khTaxNo", taxNo);
                string companyName = company == null ? "" : company["khName"].ToString();
                int channelId = Store.ChannelId("News"), count = 0;
                foreach (DataRow row in Db("News").Rows)
                    if (!Store.IsRead(row["id"], channelId, companyName))
                        count++;
                return count;
            }
        }

        [WebMethod]
        public DataTable GetImportantNotice()
        {
            lock (Store.Db)
                return Store.Take(Db("News"), "is_important=1", "add_time desc");
        }

        [WebMethod]
        public DataTable get_manager_User_Info(string userName, string password)
        {
            lock (Store.Db)
            {
                DataTable table = Store.Take(Db("manager"), "user_name=" + Store.Q(userName) + " and password=" + Store.Q(password), "id asc");
                table.Columns.Remove("password");
                return table;
            }
        }

        [WebMethod]
        public DateTime GetServerDataTime()
        {
            return DateTime.Now;
        }

        [WebMethod]
        public string GetServiceCompanyInfo()
        {
            lock (Store.Db)
                return Store.Json(Store.Fields(Db("service_company").Rows[0]));
        }

        /// <summary>0: up to date; 1: a newer version exists; 2: older than the lowest supported version, must update.</summary>
        [WebMethod]
        public int CheckUpdata(string version)
        {
            lock (Store.Db)
            {
                DataRow row = Db("version").Rows[0];
                Version current = new Version(version);
                if (current >= new Version(row["latest"].ToString()))
                    return 0;
                return current < new Version(row["lowest"].ToString()) ? 2 : 1;
            }
        }

        [WebMethod]
        public void updatecrmusers_new(string nsrmc, string swjgmc, string time, string version)
        {
            lock (Store.Db)
                foreach (DataRow row in Db("company").Select("khName=" + Store.Q(nsrmc)))
                {
                    row["swjgmc"] = swjgmc;
                    row["client_version"] = version;
                    row["last_time"] = time;
                }
        }

        [WebMethod]
        public void updatecrmusers(string taxNo, string swjgmc, string version)
        {
            lock (Store.Db)
                foreach (DataRow row in Db("company").Select("khTaxNo=" + Store.Q(taxNo)))
                {
                    row["swjgmc"] = swjgmc;
                    row["client_version"] = version;
                    row["last_time"] = DateTime.Now.ToString();
                }
        }

        [WebMethod]
        public bool is_order_payment(string orderNo, string companyName)
        {
            return IsPaid(orderNo, companyName);
        }

        [WebMethod]
        public bool is_man_order_payment(string orderNo, string companyName)
        {
            return IsPaid(orderNo, companyName);
        }

        private static bool IsPaid(string orderNo, string companyName)
        {
            lock (Store.Db)
                return Db("orders").Select("order_no=" + Store.Q(orderNo) + " and company_name=" + Store.Q(companyName) + " and status=1").Length > 0;
        }

        /// <summary>"Sends" a code: keeps it for UpdatePerson and prints it on the console (also at /stub/sms?mobile=).</summary>
        [WebMethod]
        public string SendMsg(string mobile)
        {
            long number;
            if (mobile == null || mobile.Length != 11 || !long.TryParse(mobile, out number))
                return Store.Json(new { status = "0", msg = "手机号码格式不正确！" });
            lock (Store.Db)
            {
                string code = random.Next(100000, 1000000).ToString();
                Db("sms").Rows.Add(mobile, code, DateTime.Now);
                Console.WriteLine("PortalServer: SMS to " + mobile + ": 验证码 " + code);
            }
            return Store.Json(new { status = "1", msg = "验证码已发送，请注意查收！" });
        }

        [WebMethod]
        public string UpdatePerson(string code, int crmUserId, string name, string mobile, string qq)
        {
            lock (Store.Db)
            {
                DataRow[] sent = Db("sms").Select("mobile=" + Store.Q(mobile) + " and code=" + Store.Q(code));
                if (sent.Length == 0)
                    return Store.Json(new { status = "0", msg = "验证码错误！" });
                foreach (DataRow row in sent)
                    row.Delete();
                DataRow[] persons = Db("person").Select("crm_user_id=" + crmUserId);
                DataRow person = persons.Length > 0 ? persons[0] : Db("person").Rows.Add(Store.NextId(Db("person")), crmUserId);
                person["name"] = name;
                person["mobile"] = mobile;
                person["qq"] = qq;
                foreach (DataRow company in Db("company").Select("id=" + crmUserId))
                {
                    company["lxrName"] = name;
                    company["lxrMobile"] = mobile;
                    company["txQQ975"] = qq;
                }
                return Store.Json(new { status = "1", msg = "联系人信息修改成功！" });
            }
        }

        [WebMethod]
        public void add_Backups(string filePath, int backupType, string fileName, string companyName, string taxNo)
        {
            lock (Store.Db)
                Db("backups").Rows.Add(Store.NextId(Db("backups")), backupType, companyName, taxNo, fileName, filePath, DateTime.Now);
        }

        /// <summary>Cloud backups are kept for members only.</summary>
        [WebMethod]
        public bool is_add_Backups(string companyName)
        {
            lock (Store.Db)
                return Store.IsMember(Store.Company("khName", companyName));
        }

        /// <summary>Stores the file under site/upload/backup/ and answers its site path.</summary>
        [WebMethod]
        public string UploadFileALL(string base64Data, string fileName)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(base64Data);
            }
            catch (FormatException)
            {
                return Store.Json(new { status = "0", msg = "文件内容有误！" });
            }
            string name = Path.GetFileName(fileName);
            string folder = Path.Combine(Store.Site, "upload", "backup");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), data);
            return Store.Json(new { status = "1", path = "/upload/backup/" + name, name = name });
        }
    }
}
