/*
 * Tests how PolicyReport decides from filter rows whether a policy applied, and how it files each
 * filter's text under a resource heading. Each row carries the engine result plus a true and a
 * false reporting token, and the result picks which token's text is shown. The policy's name is
 * passed in encoded and read back through Name.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.DataModel.Reporting;
using Obrotro.GroupPolicy.DataModel.Resources;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    public class PolicyReportTests
    {
        /// <summary>
        /// The "result" entry chooses the token, so result false with Allow shows the
        /// ReportingFalseAllow text, such as "does not match PC2".
        /// </summary>
        private static Dictionary<string, object> Row(string type, string mode, bool result, string value)
        {
            return new Dictionary<string, object>
            {
                { "result", result },
                { "elementTrueResult", "#(Filter: " + type + "ReportingTrue" + mode + " , " + value + ")" },
                { "elementFalseResult", "#(Filter: " + type + "ReportingFalse" + mode + " , " + value + ")" },
            };
        }

        private static PolicyReport Report(params Dictionary<string, object>[] rows)
        {
            // The name goes through EncodeName, and the first test expects Name to show the
            // ampersand as "&amp;".
            return new PolicyReport(new KeyValuePair<string, string>("Default Domain Policy", "Sales & Co".EncodeName()), rows);
        }

        [Fact]
        public void AllowFiltersOfOneTypeAreAlternatives()
        {
            // One matching allow filter of a type is enough: PC1 matched, PC2 did not, and the
            // policy still applies.
            var report = Report(Row("ClientName", "Allow", true, "PC1"), Row("ClientName", "Allow", false, "PC2"));

            Assert.True(report.Applied);
            Assert.Equal("Sales &amp; Co", report.Name);
            Assert.Equal(new[] { "The client name matches PC1" }, report.FilterBlocks[Strings.FilterResultAllowedMatchedPolicyApplied]);
            Assert.Equal(new[] { "The client name does not match PC2" }, report.FilterBlocks[Strings.FilterResultAppliedAllowedNotMatched]);
        }

        [Fact]
        public void EveryAllowTypeMustMatch()
        {
            // With two allow types, the failed ClientIP stops the policy, and the matched
            // ClientName moves to a heading that says the policy was denied.
            var report = Report(Row("ClientName", "Allow", true, "PC1"), Row("ClientIP", "Allow", false, "10.0.0.1"));

            Assert.False(report.Applied);
            Assert.Equal(new[] { "The client IP address is not in 10.0.0.1" },
                         report.FilterBlocks[Strings.FilterResultNotAppliedAllowedNotMatchedPolicyDenied]);
            Assert.Equal(new[] { "The client name matches PC1" }, report.FilterBlocks[Strings.FilterResultNotAppliedAllowedMatchedPolicyDenied]);
        }

        [Fact]
        public void AMatchingDenyFilterStopsThePolicy()
        {
            // A deny token inverts the engine's result: the filter matched when the value was found.
            var report = Report(Row("DesktopTag", "Deny", false, "Kiosk"), Row("ClientName", "Allow", true, "PC1"));

            Assert.False(report.Applied);
            Assert.Equal(new[] { "The desktop has tag Kiosk" }, report.FilterBlocks[Strings.FilterResultDeniedMatched]);
            // Two blocks: the deny heading and one for the allow filter.
            Assert.Equal(2, report.FilterBlocks.Count);
        }

        [Fact]
        public void APolicyWithoutFiltersApplies()
        {
            var report = Report();

            Assert.True(report.Applied);
            Assert.Empty(report.FilterBlocks);
        }
    }
}
