/*
 * Holds what came back from one request: status, headers, content metadata, the raw text and the
 * RequestEntry that produced it. A case-insensitive property bag carries extra values through the
 * crawl. The indexer and the TryGetProperty overloads read that bag, each with its own fallback or
 * conversion rule. Clone gives a copy whose property bag can be changed without touching the
 * source.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace SpiderInterface
{
    /// <summary>
    /// 请求结果。
    /// </summary>
    public class ResponseEntry
    {
        public ResponseEntry()
        {
            // Only Properties is created here; Headers and the other members stay null until they
            // are assigned.
            Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }
       
        /// <summary>
        /// 采集过程的属性
        /// </summary>
        public Dictionary<string, object> Properties { get; set; }

        /// <summary>
        /// 请求返回结果字符集。
        /// </summary>
        public string CharacterSet { get; set; }

        /// <summary>
        /// 请求返回编码方式。
        /// </summary>
        public string ContentEncoding { get; set; }

        /// <summary>
        /// 请求返回类型。
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// Http Header;
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// 请求方法，Post或者Get。
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 来源地址。
        /// </summary>
        public string Referer { get; set; }

        /// <summary>
        /// 请求返回的url.
        /// </summary>
        public Uri ResponseUri { get; set; }

        /// <summary>
        /// 请求返回的状态。
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string Url { get; set; }


        /// <summary>
        /// 请求到的数据。
        /// </summary>
        public string RawText { get; set; }

        /// <summary>
        /// 请求信息。
        /// </summary>
        public RequestEntry RequestInfo { get; set; }

        /// <summary>
        /// Reading a missing name, or reading while Properties is null, yields null instead of
        /// throwing; writing creates the dictionary on demand.
        /// </summary>
        public object this[string name]
        {
            get
            {

                object val = null;
                if (Properties != null)
                    Properties.TryGetValue(name, out val);
                return val;
            }
            set
            { //不可以这样写，否则json序列化的时候特别慢,IgnoreProperties = StringComparer.OrdinalIgnoreCase
                if (Properties == null)
                {
                    // A dictionary made here uses the default comparer, so unlike the one from the
                    // constructor its keys are case-sensitive.
                    Properties = new Dictionary<string, object>();
                }
                Properties[name] = value;
            }
        }

        /// <summary>
        /// 尝试获取属性。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <param name="defaultValue">默认值。</param>
        /// <returns>属性的值。</returns>
        public bool TryGetProperty(string name, bool defaultValue)
        {
            if (Properties.ContainsKey(name))
            {
                // The stored value is cast, not converted: a stored bool true returns true, but a
                // stored string "true" makes the cast throw InvalidCastException.
                return (bool)Properties[name];
            }
            else return defaultValue;
        }

        /// <summary>
        /// 尝试获取属性。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <param name="defaultValue">默认值。</param>
        /// <returns>属性的值。</returns>
        public int TryGetProperty(string name, int defaultValue)
        {
            int val;
            // Parsing goes through ToString, so a stored int 5 or string "5" both return 5; a
            // value that does not parse, such as "5.0", returns defaultValue.
            if (Properties.ContainsKey(name)
                && int.TryParse(Properties[name].ToString(), out val))
            {
                return val;
            }
            else return defaultValue;
        }

        /// <summary>
        /// 尝试获取属性。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <param name="defaultValue">默认值。</param>
        /// <returns>属性的值。</returns>
        public string TryGetProperty(string name, string defaultValue)
        {
            if (Properties.ContainsKey(name))
            {
                // Any stored object is returned as its ToString text, so a stored int 5 comes back
                // as "5".
                return Properties[name].ToString();
            }
            else return defaultValue;
        }

        /// <summary>
        /// 尝试获取属性。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <param name="defaultValue">默认值。</param>
        /// <returns>属性的值。</returns>
        public T TryGetProperty<T>(string name, T defaultValue)
        {

            if (Properties.ContainsKey(name))
            {
                // Like the bool overload this is a plain cast: reading a boxed int as long throws,
                // since unboxing needs the exact type.
                return (T)Properties[name];
            }
            else return defaultValue;
        }

        /// <summary>
        /// 复制实体。
        /// </summary>
        /// <returns></returns>
        public ResponseEntry Clone()
        {
            ResponseEntry target = new ResponseEntry();

            // Properties is copied entry by entry into the new instance's own case-insensitive
            // dictionary, so adding or removing keys on the copy leaves the source unchanged; the
            // values themselves are shared.
            if (Properties != null)
            {
                foreach (var kv in Properties)
                {
                    target.Properties[kv.Key] = kv.Value;
                }
            }
            target.Method = Method;
            target.ContentType = ContentType;
            target.RawText = RawText;
            target.Referer = Referer;
            target.ResponseUri = ResponseUri;
            target.ContentEncoding = ContentEncoding;
            target.StatusCode = StatusCode;
            target.Url = Url;
            // Headers and RequestInfo are assigned by reference, so the copy and the source share
            // the same header dictionary and request object.
            target.Headers = Headers;
            target.RequestInfo = RequestInfo;
            return target;
        }
       
    }
    
}
