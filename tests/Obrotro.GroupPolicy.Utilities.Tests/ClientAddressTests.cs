/*
 * Checks how client filter text becomes a first and last IPv4 address, and which client names pass
 * validation. For each rejected input it also checks the exact exception type and message. Both
 * helpers are static and hold no state, so each case stands alone.
 */
using System;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class ClientAddressTests
    {
        [Theory]
        [InlineData("10.0.0.1", "10.0.0.1", "10.0.0.1")]
        [InlineData("10.91.130.28-10.91.130.174", "10.91.130.28", "10.91.130.174")]
        [InlineData(" 10.0.0.5 - 10.0.0.5 ", "10.0.0.5", "10.0.0.5")]
        [InlineData("10.91.130.1/24", "10.91.130.0", "10.91.130.255")]
        [InlineData("172.16.5.4/12", "172.16.0.0", "172.31.255.255")]
        [InlineData("1.2.3.4/0", "0.0.0.0", "255.255.255.255")]
        public void IPRangeGivesTheFirstAndLastAddress(string text, string first, string last)
        {
            byte[] start, end;
            IPRange.Parse(text, out start, out end);

            Assert.Equal(first, string.Join(".", start));
            Assert.Equal(last, string.Join(".", end));
        }

        /// <summary>
        /// Blank input gets the longer message with an example, and a reversed range has its own
        /// message; a range with equal ends is accepted in the theory above.
        /// </summary>
        [Theory]
        [InlineData("", "Invalid IP address. Example: (6.0.1.25)")]
        [InlineData("  ", "Invalid IP address. Example: (6.0.1.25)")]
        [InlineData("10.0.0", "Invalid IP address")]
        [InlineData("10.0.0.256", "Invalid IP address")]
        [InlineData("10.0.0.+1", "Invalid IP address")]
        [InlineData("PC01", "Invalid IP address")]
        [InlineData("10.0.0.1/33", "Invalid IP address")]
        [InlineData("10.0.0.9-10.0.0.1", "First IP Address in Range must be lower than the second")]
        public void IPRangeRejectsBadTextAndLeavesTheOutputsUnset(string text, string message)
        {
            // The outputs start as null and are captured by the lambda, so the null checks prove
            // that a failed parse assigns neither of them.
            byte[] start = null, end = null;

            var ex = Assert.Throws<FormatException>(() => IPRange.Parse(text, out start, out end));

            Assert.Equal(message, ex.Message);
            Assert.Null(start);
            Assert.Null(end);
        }

        /// <summary>
        /// Validate returns nothing, so a case passes by not throwing; this means the ? and *
        /// wildcards count as valid characters.
        /// </summary>
        [Theory]
        [InlineData("PC-01")]
        [InlineData("host_2.domain")]
        [InlineData("Kiosk??")]
        [InlineData("*")]
        public void ClientNamesAndWildcardPatternsAreAccepted(string name)
        {
            ClientNameValidation.Validate(name);
        }

        /// <summary>
        /// Null and empty share one message, and the expected text for bad characters is matched
        /// exactly, trailing spaces included.
        /// </summary>
        [Theory]
        [InlineData(null, "A client name is required")]
        [InlineData("", "A client name is required")]
        [InlineData("my pc", "Invalid client name.  Valid characters are:  ")]
        [InlineData("pc/1", "Invalid client name.  Valid characters are:  ")]
        public void BadClientNamesAreRejected(string name, string message)
        {
            var ex = Assert.Throws<InvalidOperationException>(() => ClientNameValidation.Validate(name));
            Assert.Equal(message, ex.Message);
        }
    }
}
