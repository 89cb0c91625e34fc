/*
 * Describes one outgoing HTTP request for the spider: its target, method, body, encoding, proxy
 * and credentials. It also carries a free-form property bag, a header map, and a ResponseParse
 * callback that receives the resulting ResponseEntry. The int and string TryGetProperty overloads
 * read the bag and fall back to a given default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace SpiderInterface
{
    /// <summary>
    /// 请求结果。
    /// </summary>
    public class RequestEntry
    {
        public RequestEntry()
        {
            // Both dictionaries ignore key case, so "Timeout" and "timeout" name the same entry.
            Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, object> Properties { get; set; }

        public Dictionary<string, string> Headers { get; set; }

        public string Method { get; set; }

        public string Url { get; set; }

        public string Referer { get; set; }

        public string PostData { get; set; }

        public string Encoding { get; set; }

        public IWebProxy WebProxy { get; set; }

        public NetworkCredential NetworkCredential { get; set; }

        public ResponseParse Parser { get; set; }

        /// <summary>
        /// 尝试获取属性。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <param name="defaultValue">默认值。</param>
        /// <returns>属性的值。</returns>
        public int TryGetProperty(string name, int defaultValue)
        {
            int val;
            // The stored value is turned to text and then parsed, so a stored "30" or 30 both
            // yield 30, while "abc" falls back to defaultValue.
            if (Properties.ContainsKey(name)
                && int.TryParse(Properties[name].ToString(), out val))
            {
                return val;
            }
            else return defaultValue;
        }

        public string TryGetProperty(string name, string defaultValue)
        {
            // Any stored object comes back as its ToString text, so a stored int 8 is returned as
            // "8".
            if (Properties.ContainsKey(name))
            {
                return Properties[name].ToString();
            }
            else return defaultValue;
        }

    }
    /// <summary>
    /// 请求处理完后的数据。
    /// </summary>
    public delegate void ResponseParse(ResponseEntry response);
}
