/*
 * Runs a plugin's request, response, result and download hooks in the order a host would, with a
 * local file's text standing in for the page. The first argument is the URL and the second is the
 * file path. AfterResponse must run before Process, because Process reads the Title property that
 * AfterResponse stores on the response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace SpiderInterface.Example
{
    /// <summary>
    /// 示例插件：设置请求头，取出页面标题，取消没有地址的下载。
    /// </summary>
    public class ExamplePlugin : IHTTPTamper, IResultProcesser, IFileDownloader
    {
        public void BeforeRequest(RequestEntry request)
        {
            request.Headers["User-Agent"] = "PririTorHelper";
        }

        public void AfterResponse(ResponseEntry response)
        {
            // Both searches start at the beginning of the text, so the title is kept only when a
            // closing tag follows the opening tag.
            int start = response.RawText.IndexOf("<title>", StringComparison.OrdinalIgnoreCase);
            int end = response.RawText.IndexOf("</title>", StringComparison.OrdinalIgnoreCase);
            if (start >= 0 && end > start)
            {
                // The 7 skips the length of "<title>". For "<title> News </title>", start is 0 and
                // end is 13, so Substring(7, 6) gives " News " and Trim gives "News".
                response["Title"] = response.RawText.Substring(start + 7, end - start - 7).Trim();
            }
        }

        public void Process(ResponseEntry response, Dictionary<string, string> result)
        {
            result["Title"] = response.TryGetProperty("Title", "");
        }

        public void ModifyDownloadFile(DownloadFile downloadFile)
        {
            // An existing Cancel value is overwritten either way, so an empty address cancels the
            // download and any other address allows it.
            downloadFile.Cancel = string.IsNullOrEmpty(downloadFile.DownlaodUrl);
        }

        public void BeforeDownload(RequestEntry request)
        {
            // In Main, Referer holds the page URL copied from DownloadFile.PageUrl.
            request.Headers["Referer"] = request.Referer;
        }

        public void AfterDownload(string jobId, int dataId, List<string> allFields, string localFile, bool imageWaterFlag)
        {
            Console.WriteLine("AfterDownload: " + localFile + " [" + string.Join(", ", allFields) + "]");
        }
    }

    /// <summary>
    /// 宿主的一次调用：不发送请求，页面文件的内容代替返回结果。
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var plugin = new ExamplePlugin();
            var request = new RequestEntry { Method = "GET", Url = args[0], Parser = r => Console.WriteLine("Parser: " + r.StatusCode) };
            plugin.BeforeRequest(request);
            Console.WriteLine("BeforeRequest: User-Agent = " + request.Headers["User-Agent"]);

            // RequestInfo points back to the request that the response answers.
            var response = new ResponseEntry { Method = request.Method, Url = request.Url, StatusCode = HttpStatusCode.OK, RawText = File.ReadAllText(args[1]), RequestInfo = request };
            plugin.AfterResponse(response);
            var result = new Dictionary<string, string>();
            plugin.Process(response, result);
            Console.WriteLine("Process: Title = " + result["Title"]);
            request.Parser(response);

            // An empty first argument makes DownlaodUrl empty, so ModifyDownloadFile cancels the
            // download and the download steps are skipped.
            var file = new DownloadFile { DownlaodUrl = args[0], PageUrl = args[0], FileName = Path.GetFileName(args[1]) };
            plugin.ModifyDownloadFile(file);
            Console.WriteLine("ModifyDownloadFile: Cancel = " + file.Cancel);
            if (!file.Cancel)
            {
                var download = new RequestEntry { Method = "GET", Url = file.DownlaodUrl, Referer = file.PageUrl };
                plugin.BeforeDownload(download);
                Console.WriteLine("BeforeDownload: Referer = " + download.Headers["Referer"]);
                // ContentId was never set, so its default value is passed; allFields holds only
                // the extracted title.
                plugin.AfterDownload("example", file.ContentId, new List<string>(result.Values), args[1], false);
            }
        }
    }
}
