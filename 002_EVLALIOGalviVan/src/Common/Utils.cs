/*
 * Parse-with-fallback converters plus an order number generator and a blocking form POST. The
 * converters never throw on bad text; they return the supplied default instead.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace EVLALIO.Common
{
    /// <summary>
    /// 类型转换与网络请求
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Counter shared by all GetOrderNumber calls, changed only through Interlocked so
        /// concurrent callers each get a distinct value.
        /// </summary>
        private static int orderSequence;

        public static int StrToInt(string str, int defValue)
        {
            int value;
            return int.TryParse(str, out value) ? value : defValue;
        }

        public static decimal StrToDecimal(string str, decimal defValue)
        {
            decimal value;
            return decimal.TryParse(str, out value) ? value : defValue;
        }

        public static int ObjToInt(object obj, int defValue)
        {
            // Goes through ToString, so a boxed 12.5 becomes "12.5", fails int parsing and returns
            // defValue rather than 12.
            return obj == null ? defValue : StrToInt(obj.ToString(), defValue);
        }

        public static decimal ObjToDecimal(object obj, decimal defValue)
        {
            return obj == null ? defValue : StrToDecimal(obj.ToString(), defValue);
        }

        public static DateTime ObjectToDateTime(object obj, DateTime defValue)
        {
            // A boxed DateTime is returned directly, avoiding a string round trip that would drop
            // fractional seconds.
            if (obj is DateTime)
                return (DateTime)obj;
            DateTime value;
            return obj != null && DateTime.TryParse(obj.ToString(), out value) ? value : defValue;
        }

        public static DateTime ObjectToDateTime(object obj)
        {
            // Null or unparsable input yields the current local time.
            return ObjectToDateTime(obj, DateTime.Now);
        }

        /// <summary>
        /// 生成订单号：时间到毫秒，加三位序号，同一毫秒内也不重复
        /// </summary>
        public static string GetOrderNumber()
        {
            // Gives 17 timestamp digits plus 3 sequence digits: when the counter reaches 1001,
            // 1001 % 1000 gives "001".
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + (Interlocked.Increment(ref orderSequence) % 1000).ToString("000");
        }

        /// <summary>
        /// 以表单方式 POST，返回应答正文
        /// </summary>
        public static string HttpPost(string url, string postData)
        {
            // postData must already be form-encoded; it is only turned into UTF-8 bytes, and
            // ContentLength is set from the byte count before the body is written.
            byte[] data = Encoding.UTF8.GetBytes(postData);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            // GetResponse throws WebException on error status codes; the body is always decoded as
            // UTF-8.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
