/*
 * Requests .py pages from the shared test server. A query value must reach the page's output, and
 * an exception raised by a page must become a 500 whose body carries its message.
 */
using Xunit;

namespace Tests
{
    public class PythonTests
    {
        [Fact]
        public void PythonPageWritesQueryValue()
        {
            var r = Server.Request("hello.py?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal("Hello from Python, Ann", r.Body);
        }

        [Fact]
        public void PythonPageThatRaisesAnswersWithItsMessage()
        {
            var r = Server.Request("raise.py");
            Assert.Equal(500, r.Status);
            Assert.Contains("the page gave up", r.Body);
        }
    }
}
