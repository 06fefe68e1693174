/*
 * Runs the same cases against Boo and JScript .NET pages through Server.Request: a query value
 * reaches the page's output, an included page writes at the point where it is included, and a
 * compile error answers 500 with a message that carries the page's own line.
 */
using Xunit;

namespace Tests
{
    public class CompiledScriptTests
    {
        [Theory]
        [InlineData("hello.boo", "Hello from Boo, Ann")]
        [InlineData("hello.jsn", "Hello from JScript .NET, Ann")]
        public void PageWritesQueryValueThroughInfo(string page, string expected)
        {
            var r = Server.Request(page + "?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal(expected, r.Body);
        }

        [Theory]
        [InlineData("include.boo", "hello.boo", "Hello from Boo, Bob")]
        [InlineData("include.jsn", "hello.jsn", "Hello from JScript .NET, Bob")]
        public void IncludedPageWritesInPlace(string page, string included, string expected)
        {
            // Both query values travel in the outer request, and name=Bob must still reach the
            // included page, so the included page sees the outer request's query.
            Assert.Equal("before [" + expected + "] after", Server.Request(page + "?page=" + included + "&name=Bob").Body);
        }

        [Theory]
        [InlineData("include.boo", "broken.boo")]
        [InlineData("include.jsn", "broken.jsn")]
        public void IncludedPageCompileErrorFollowsWhatThePageWrote(string page, string included)
        {
            var r = Server.Request(page + "?page=" + included);
            Assert.Equal(500, r.Status);
            // A failing include still keeps what the outer page wrote before it, so the body must
            // open with "before [" and the error text must follow it.
            Assert.StartsWith("before [", r.Body);
            Assert.Contains("Nowhere", r.Body);
        }

        [Theory]
        [InlineData("broken.boo")]
        [InlineData("broken.jsn")]
        public void CompileErrorNamesThePageLine(string page)
        {
            var r = Server.Request(page);
            Assert.Equal(500, r.Status);
            Assert.Contains("(6,", r.Body);
            Assert.Contains("Nowhere", r.Body);
        }
    }
}
