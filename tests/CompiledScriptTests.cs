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
