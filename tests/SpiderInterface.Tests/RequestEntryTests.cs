/*
 * Checks that RequestEntry matches property and header keys without regard to case, and that
 * TryGetProperty converts values or falls back to a default.
 */
using Xunit;

namespace SpiderInterface.Tests
{
    public class RequestEntryTests
    {
        [Fact]
        public void PropertiesAndHeadersIgnoreCase()
        {
            var request = new RequestEntry();
            request.Properties["PageIndex"] = 2;
            request.Headers["User-Agent"] = "spider";

            // A key written as "PageIndex" is found with "pageindex".
            Assert.Equal(2, request.Properties["pageindex"]);
            Assert.Equal("spider", request.Headers["USER-AGENT"]);
        }

        [Fact]
        public void TryGetPropertyGivesValueOrDefault()
        {
            var request = new RequestEntry();
            request.Properties["Page"] = "3";
            request.Properties["Name"] = "news";

            // The stored string "3" comes back converted to the int 3.
            Assert.Equal(3, request.TryGetProperty("Page", 0));
            Assert.Equal(-1, request.TryGetProperty("Missing", -1));
            // "news" cannot be converted to int, so the default -1 is returned and no exception is
            // raised.
            Assert.Equal(-1, request.TryGetProperty("Name", -1));
            Assert.Equal("news", request.TryGetProperty("Name", "none"));
            Assert.Equal("none", request.TryGetProperty("Missing", "none"));
        }
    }
}
