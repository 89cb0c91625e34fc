/*
 * Builds a response with every field set, a header and a property, then checks that Clone carries
 * all of them over.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace SpiderInterface.Tests
{
    public class CloneTests
    {
        [Fact]
        public void CloneCopiesFieldsPropertiesAndHeaders()
        {
            var response = new ResponseEntry
            {
                Method = "GET",
                ContentType = "text/html",
                RawText = "<html></html>",
                Referer = "https://example.com/",
                ResponseUri = new Uri("https://example.com/a"),
                ContentEncoding = "gzip",
                StatusCode = HttpStatusCode.OK,
                Url = "https://example.com/a",
                Headers = new Dictionary<string, string> { { "Server", "nginx" }, { "a", "header" } },
                RequestInfo = new RequestEntry()
            };
            // The key "a" also exists in Headers, so the two dictionaries hold the same key
            // separately.
            response["a"] = 1;

            var clone = response.Clone();

            // Assert.Equal compares the dictionaries entry by entry, so it passes whether the
            // clone copies them or shares them.
            Assert.Equal(response.Properties, clone.Properties);
            Assert.Equal(response.Headers, clone.Headers);
            // "Server" exists only as a header, so the indexer, which reads Properties, returns
            // null for it.
            Assert.Null(clone["Server"]);
            Assert.Equal(
                new object[] { response.Method, response.ContentType, response.RawText, response.Referer, response.ResponseUri, response.ContentEncoding, response.StatusCode, response.Url, response.RequestInfo },
                new object[] { clone.Method, clone.ContentType, clone.RawText, clone.Referer, clone.ResponseUri, clone.ContentEncoding, clone.StatusCode, clone.Url, clone.RequestInfo });
        }
    }
}
