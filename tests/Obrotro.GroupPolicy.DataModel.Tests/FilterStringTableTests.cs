/*
 * Tests FilterStringTable's handling of tokens of the form "#(Filter: key , args)".
 * LookupResultToken turns a reporting key into filter type, mode, matched flag and text, and
 * Lookup expands tokens inside text into resource strings. The key's True or False part is the
 * engine's result, and a Deny mode inverts it into Matched.
 */
using System;
using Obrotro.GroupPolicy.Filters;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    public class FilterStringTableTests
    {
        /// <summary>
        /// ClientIPReportingTrueDeny gives Matched false, BranchRepeaterReportingFalseWithoutDeny
        /// gives true, and "Farm\, East" stays one argument with the backslash dropped.
        /// </summary>
        [Theory]
        [InlineData("#(Filter: ClientIPReportingTrueAllow , 10.0.0.1)", "ClientIP", Mode.Allow, true, "The client IP address is in 10.0.0.1")]
        [InlineData("#(Filter: ClientIPReportingTrueDeny , 10.0.0.1)", "ClientIP", Mode.Deny, false, "The client IP address is not in 10.0.0.1")]
        [InlineData("#(Filter: AccessControlReportingTrueWithAllow , Farm\\, East , Internal)", "AccessControl", Mode.Allow, true,
                    "Connected through Access Gateway farm Farm, East with condition Internal")]
        [InlineData("#(Filter: BranchRepeaterReportingFalseWithoutDeny)", "BranchRepeater", Mode.Deny, true, "Connected with Branch Repeater")]
        public void ResultTokensGiveTypeModeOutcomeAndText(string token, string type, Mode mode, bool matched, string text)
        {
            FilterResult result = FilterStringTable.LookupResultToken(token);

            Assert.Equal(type, result.FilterType);
            Assert.Equal(mode, result.Mode);
            Assert.Equal(matched, result.Matched);
            Assert.Equal(text, result.Text);
        }

        [Fact]
        public void ResultTokenLookupRefusesOtherText()
        {
            // A Description key is not a reporting token, so it is refused rather than looked up.
            Assert.Throws<ArgumentException>(() => FilterStringTable.LookupResultToken("#(Filter: ClientIPDescription , x)"));
        }

        [Theory]
        // A description token with the mode as a nested token and a value holding the separator.
        [InlineData("#(Filter: ClientNameDescription , #(Filter: Deny\\) , PC\\,1)", "Deny client name PC,1")]
        [InlineData("plain text", "plain text")]
        // A key the resources lack gives the token's inner text.
        [InlineData("#(Filter: NoSuchKey , x)", "NoSuchKey , x")]
        public void LookupExpandsTokensAndFallsBackToTheirText(string token, string expected)
        {
            // Lookup never throws on these inputs: plain text passes through and unknown keys fall
            // back to the token's inner text.
            Assert.Equal(expected, FilterStringTable.Lookup(token));
        }
    }
}
