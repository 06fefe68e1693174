/*
 * Requests .sls pages from the shared test server to check query output and that an unbound name
 * yields a 500 naming it. It also calls the record libraries @record.d and @record.u directly to
 * check slot access.
 */
using System.Linq;
using IronScheme.Runtime;
using Microsoft.Scripting;
using Xunit;

namespace Tests
{
    public class SchemeTests
    {
        [Fact]
        public void SchemePageWritesQueryValue()
        {
            var r = Server.Request("hello.sls?name=Ann");
            Assert.Equal(200, r.Status);
            Assert.Equal("Hello from Scheme, Ann", r.Body);
        }

        [Fact]
        public void SchemePageWithUnboundNameAnswersWithIt()
        {
            var r = Server.Request("unbound.sls");
            Assert.Equal(500, r.Status);
            Assert.Contains("unbound variable 'shout'", r.Body);
        }

        [Fact]
        public void RecordsKeepTheirSlotsInOrder()
        {
            // Sixteen boxed ints from 0 to 15, so each slot holds its own position and a getter's
            // result shows which slot it reads.
            object[] values = Enumerable.Range(0, 16).Cast<object>().ToArray();
            var d = @record.d.library.make(values);
            // The five getters are expected to return the values of slots 0, 1, 2, 6 and 7; boxed
            // ints compare equal by value here.
            Assert.Equal(new object[] { 0, 1, 2, 6, 7 }, new[] { @record.d.library.mmr(d), @record.d.library.mmt(d), @record.d.library.mmv(d), @record.d.library.mnd(d), @record.d.library.mnf(d) });
            // The setter returns Builtins.Unspecified, and the next line expects it to have
            // written the slot that mmr reads.
            Assert.Same(Builtins.Unspecified, @record.d.library.mms(d, "set"));
            Assert.Equal("set", @record.d.library.mmr(d));
            Assert.Same(RuntimeHelpers.True, @record.d.library.mmq(d));
            Assert.Same(RuntimeHelpers.False, @record.d.library.mmq("not a record"));

            var u = @record.u.library.make(values);
            Assert.Equal(new object[] { 0, 1, 2, 6, 7 }, new[] { @record.u.library.sx(u), @record.u.library.sz(u), @record.u.library.tb(u), @record.u.library.tk(u), @record.u.library.tm(u) });
            Assert.Same(Builtins.Unspecified, @record.u.library.sy(u, "set"));
            Assert.Equal("set", @record.u.library.sx(u));
            Assert.Same(RuntimeHelpers.True, @record.u.library.sw(u));
            // Predicate sw must reject a record made by @record.d, so the two record types are
            // told apart.
            Assert.Same(RuntimeHelpers.False, @record.u.library.sw(d));
        }
    }
}
