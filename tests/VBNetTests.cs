/*
 * Requests .vb pages from the shared test server. A query value must reach the output, and an
 * included page's output must land between the including page's own text.
 */
using Xunit;

namespace Tests
{
    public class VBNetTests
    {
        [Fact]
        public void VBPageWritesQueryValue()
        {
            var r = Server.Request("hello.vb?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal("Hello from VB.NET, Ann", r.Body);
        }

        [Fact]
        public void VBPageIncludesAnotherPage()
        {
            Assert.Equal("before [Hello from VB.NET, Bob] after", Server.Request("include.vb?name=Bob").Body);
        }
    }
}
