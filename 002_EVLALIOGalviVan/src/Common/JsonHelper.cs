/*
 * Thin helpers over Json.NET: GetString reads one property of a JSON object as text, and the other
 * two convert between objects and JSON with default settings.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVLALIO.Common
{
    /// <summary>
    /// JSON 读写
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 取 JSON 对象中 key 的值：对象和数组以 JSON 文本返回，以便再次取值；没有该键时返回空串
        /// </summary>
        public static string GetString(string json, string key)
        {
            // Dates stay as their original text and fractional numbers are read as decimal, so
            // 1.10 comes back as "1.10" rather than "1.1".
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
            {
                // JObject.Load throws when the root is not a JSON object; a missing key yields
                // null.
                JToken token = JObject.Load(reader)[key];
                if (token == null || token.Type == JTokenType.Null)
                    return "";
                if (token is JValue)
                    return ((JValue)token).Value.ToString();
                // Objects and arrays come back as compact JSON, so calls can be chained, as in
                // GetString(GetString(json, "fields"), "title").
                return token.ToString(Formatting.None);
            }
        }

        public static T JSONToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ObjectToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
