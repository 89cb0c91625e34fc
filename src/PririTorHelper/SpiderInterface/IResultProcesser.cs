/*
 * Contract for code that reads a response and fills a string-keyed result map.
 */
using System.Collections.Generic;


namespace SpiderInterface
{
    /// <summary>
    /// 解析结果。
    /// </summary>
    public interface IResultProcesser
    {
        void Process(ResponseEntry response, Dictionary<string, string> result);
    }
}
