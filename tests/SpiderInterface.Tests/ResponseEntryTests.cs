/*
 * Checks that the ResponseEntry indexer reads and writes Properties, and that TryGetProperty
 * returns a typed stored value or the caller's default.
 */
using System;
using Xunit;

namespace SpiderInterface.Tests
{
    public class ResponseEntryTests
    {
        [Fact]
        public void IndexerReadsAndWritesProperties()
        {
            var response = new ResponseEntry();
            // Reading a missing key gives null instead of throwing.
            Assert.Null(response["Missing"]);

            response.Properties = null;
            Assert.Null(response["Missing"]);
            response["Title"] = "news";
            Assert.Equal("news", response.Properties["Title"]);
        }

        [Fact]
        public void TryGetPropertyGivesValueOrDefault()
        {
            var response = new ResponseEntry();
            var time = new DateTime(2026, 1, 2);
            response["Done"] = true;
            response["Page"] = 3;
            response["Name"] = "news";
            response["Time"] = time;

            // Each stored value comes back unchanged when the default has the same type.
            Assert.True(response.TryGetProperty("Done", false));
            Assert.Equal(3, response.TryGetProperty("Page", 0));
            Assert.Equal("news", response.TryGetProperty("Name", "none"));
            Assert.Equal(time, response.TryGetProperty("Time", DateTime.MinValue));

            // A missing key returns the given default, even when that default is true.
            Assert.True(response.TryGetProperty("Missing", true));
            Assert.Equal(-1, response.TryGetProperty("Missing", -1));
            Assert.Equal("none", response.TryGetProperty("Missing", "none"));
            Assert.Equal(time, response.TryGetProperty("Missing", time));
        }
    }
}
