/*
 * Checks the shared test server end to end for a static file, a missing page, and C# pages that
 * write, include, redirect or fail to compile.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class WebServerTests
    {
        [Fact]
        public void StaticFileIsSentAsItIs()
        {
            var r = Server.Request("index.html");
            Assert.Equal(200, r.Status);
            // The expected body is the file as copied into the Data folder beside the test
            // binaries, which is the server's DataDir.
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "index.html")), r.Body);
        }

        [Fact]
        public void MissingFileAnswers404()
        {
            // A missing .cs page must yield 404 rather than a compile error.
            Assert.Equal(404, Server.Request("missing.cs").Status);
        }

        [Fact]
        public void CSharpPageWritesQueryValue()
        {
            var r = Server.Request("hello.cs?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal("Hello from C#, Ann", r.Body);
        }

        [Fact]
        public void CSharpPageIncludesAnotherPage()
        {
            Assert.Equal("before [Hello from C#, Bob] after", Server.Request("include.cs?name=Bob").Body);
        }

        [Fact]
        public void CSharpPageRedirects()
        {
            var r = Server.Request("redirect.cs");
            // Request does not follow redirects, so the 302 and its Location header stay visible.
            Assert.Equal(302, r.Status);
            Assert.Equal("hello.cs?name=Ann", r.Location);
        }

        [Fact]
        public void CompileErrorAnswersWithCompilerMessage()
        {
            var r = Server.Request("broken.cs");
            // A page that fails to compile must answer 500 with the compiler's message, which
            // names the unknown identifier, plus a fixed notice.
            Assert.Equal(500, r.Status);
            Assert.Contains("UnknownThing", r.Body);
            Assert.Contains("The page did not compile.", r.Body);
        }
    }
}
