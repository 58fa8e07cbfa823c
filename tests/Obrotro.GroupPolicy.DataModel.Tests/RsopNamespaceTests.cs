/*
 * Tests RsopNamespace's path helpers. ChangeServer replaces the server after the leading double
 * backslash, "." included, and refuses a path without one. Append joins a suffix with exactly one
 * backslash whether the namespace ends with one, the suffix starts with one, or neither does.
 */
using System;
using Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    public class RsopNamespaceTests
    {
        [Theory]
        [InlineData(@"\\dc1\root\RSOP\NS1", "srv", @"\\srv\root\RSOP\NS1")]
        [InlineData(@"\\.\root\RSOP", "pc7", @"\\pc7\root\RSOP")]
        public void ChangeServerKeepsThePath(string nameSpace, string server, string expected)
        {
            Assert.Equal(expected, RsopNamespace.ChangeServer(nameSpace, server));
        }

        [Fact]
        public void ChangeServerRefusesALocalNamespace()
        {
            // "root\RSOP" has no leading server part, so there is nothing to replace.
            Assert.Throws<ArgumentException>(() => RsopNamespace.ChangeServer(@"root\RSOP", "srv"));
        }

        [Theory]
        [InlineData(@"\\srv\root", "RSOP", @"\\srv\root\RSOP")]
        [InlineData(@"\\srv", @"\root\RSOP", @"\\srv\root\RSOP")]
        [InlineData(@"\\srv\root\", "Computer", @"\\srv\root\Computer")]
        public void AppendAddsOneSeparator(string nameSpace, string suffix, string expected)
        {
            Assert.Equal(expected, RsopNamespace.Append(nameSpace, suffix));
        }
    }
}
