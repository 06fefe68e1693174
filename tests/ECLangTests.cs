/*
 * Drives ECLang pages through Server.Request: a query value reaches the output, a call to an
 * unknown name answers 500 quoting that name, and a page reads members of variables and of types.
 */
using System;
using Xunit;

namespace Tests
{
    public class ECLangTests
    {
        [Fact]
        public void ECLangPageWritesQueryValue()
        {
            var r = Server.Request("hello.ec?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal("Hello from ECLang, Ann", r.Body);
        }

        [Fact]
        public void ECLangPageCallingAnUnknownNameAnswersWithIt()
        {
            var r = Server.Request("unknown.ec");
            Assert.Equal(500, r.Status);
            Assert.Contains("unknown name 'shout'", r.Body);
        }

        [Fact]
        public void ECLangPageReadsMembersOfVariablesAndTypes()
        {
            // Math.PI and Environment.NewLine are joined into the expected text at run time, so it
            // follows this machine's current number format and line ending, and the page's output
            // must do the same.
            Assert.Equal("2 3.5 utf-8" + Math.PI + Environment.NewLine, Server.Request("sum.ec?a=1").Body);
        }
    }
}
