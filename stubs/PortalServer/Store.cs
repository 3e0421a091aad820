// Stand-in for the portal's database: one DataSet read from site/App_Data/portal.xml (with schema).
// Every reply is computed from it; writes change it in memory only.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;

namespace PortalServer
{
    internal static class Store
    {
        public static DataSet Db;
        public static string Site;

        public static void Load(string site)
        {
            Site = site;
            Db = new DataSet();
            Db.ReadXml(Path.Combine(site, "App_Data", "portal.xml"), XmlReadMode.ReadSchema);
        }

        /// <summary>Quotes a value for a DataTable.Select literal.</summary>
        public static string Q(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        public static string Date(DateTime value)
        {
            return "#" + value.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
        }

        /// <summary>Joins the non-empty filters with "and".</summary>
        public static string And(params string[] parts)
        {
            List<string> list = new List<string>();
            foreach (string part in parts)
                if (!string.IsNullOrWhiteSpace(part))
                    list.Add("(" + part + ")");
            return string.Join(" and ", list);
        }

        public static DataTable Take(DataTable source, string where, string sort)
        {
            DataTable table = source.Clone();
            foreach (DataRow row in source.Select(where, sort))
                table.ImportRow(row);
            return table;
        }

        /// <summary>One page (1-based) of the rows that match, with their running number in row_number.</summary>
        public static DataTable Page(DataTable source, string where, string sort, int pagesize, int pageindex, out int totalcount)
        {
            DataRow[] rows = source.Select(where, sort);
            totalcount = rows.Length;
            DataTable table = source.Clone();
            table.Columns.Add("row_number", typeof(int));
            for (int i = Math.Max(0, (pageindex - 1) * pagesize); i < Math.Min(rows.Length, pageindex * pagesize); i++)
            {
                table.ImportRow(rows[i]);
                table.Rows[table.Rows.Count - 1]["row_number"] = i + 1;
            }
            return table;
        }

        public static int NextId(DataTable table)
        {
            return table.Rows.Count == 0 ? 1 : Convert.ToInt32(table.Compute("max(id)", "")) + 1;
        }

        public static int ChannelId(string name)
        {
            DataRow[] rows = Db.Tables["channel"].Select("name=" + Q(name));
            return rows.Length == 0 ? -1 : (int)rows[0]["id"];
        }

        public static bool IsRead(object articleId, int channelId, string companyName)
        {
            return Db.Tables["read_mark"].Select("article_id=" + articleId + " and channel_id=" + channelId + " and company_name=" + Q(companyName)).Length > 0;
        }

        public static void MarkRead(int articleId, int channelId, string companyName)
        {
            if (!IsRead(articleId, channelId, companyName))
                Db.Tables["read_mark"].Rows.Add(articleId, channelId, companyName, DateTime.Now);
        }

        public static DataRow Company(string column, string value)
        {
            DataRow[] rows = Db.Tables["company"].Select(column + "=" + Q(value));
            return rows.Length == 0 ? null : rows[0];
        }

        /// <summary>A member holds a running membership contract (398).</summary>
        public static bool IsMember(DataRow company)
        {
            return company != null && Db.Tables["service"].Select("company_id=" + company["id"] + " and UserTable254_2221=398 and UserTable254_2224>" + Date(DateTime.Now)).Length > 0;
        }

        public static string Json(object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        public static Dictionary<string, object> Fields(DataRow row)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (DataColumn column in row.Table.Columns)
                fields[column.ColumnName] = row.IsNull(column) ? null : (column.DataType == typeof(DateTime) ? ((DateTime)row[column]).ToString("yyyy-MM-dd HH:mm:ss") : row[column]);
            return fields;
        }

        public static DataRow AddOrder(string orderNo, string companyName, string companyTax, string amount, string productList, string payType, string managerId, string remark, string source)
        {
            decimal value;
            int manager;
            decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            int.TryParse(managerId, out manager);
            return Db.Tables["orders"].Rows.Add(orderNo, companyName, companyTax, value, productList, payType, manager, remark, source, 0, DateTime.Now);
        }
    }
}
