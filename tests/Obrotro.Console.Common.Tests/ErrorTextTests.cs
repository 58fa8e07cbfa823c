/*
 * Exercises the common console library's error text and small helpers. These are the error text an
 * ITaskLogger receives for a wrapped exception, error ids built from an exception, CsvTable
 * checks, and PowerShell quoting. The two error tests each initialize a fresh container with
 * component info first, and its prefix "XDGP" is what leads every error id.
 */
using System;
using System.Reflection;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Csv;
using Xunit;

namespace Obrotro.Console.Common.Tests
{
    public class ErrorTextTests
    {
        /// <summary>
        /// Keeps the last message and details passed to ReportError so the test can read what the
        /// container-taking ReportError overload produced; warnings are dropped.
        /// </summary>
        private sealed class RecordingTaskLogger : ITaskLogger
        {
            public string Message;
            public string Details;

            public void ReportError(string message, string details, bool throwTaskException)
            {
                Message = message;
                Details = details;
            }

            public void ReportWarning(string message, string details, bool throwTaskException)
            {
            }
        }

        /// <summary>
        /// Every exception is thrown and caught at the one throw statement inside this helper, so
        /// each gets a stack trace and all share one throw place, which the id comparisons rely on.
        /// </summary>
        private static Exception Thrown(Func<Exception> create)
        {
            try
            {
                throw create();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        [Fact]
        public void ReportedErrorCarriesFriendlyMessageIdAndDetails()
        {
            var container = new UnityContainer();
            CommonInitialization.Initialize(container, "GroupPolicy", "1.0.0.0", "XDGP");
            var inner = Thrown(() => new InvalidOperationException("The policy is locked."));
            var logger = new RecordingTaskLogger();

            // The outer TargetInvocationException is looked through: the message comes from the
            // inner exception, the id is the inner exception's, and the details list it indented
            // four spaces under "Inner exception:".
            logger.ReportError(container, new TargetInvocationException(inner));

            Assert.Equal("The policy is locked.", logger.Message);
            Assert.StartsWith("Error Id: " + ErrorIdHelper.ExceptionToErrorId(container, inner) + "\n\nException:", logger.Details);
            Assert.Contains("Inner exception:", logger.Details);
            Assert.Contains("    System.InvalidOperationException The policy is locked.", logger.Details);
        }

        [Fact]
        public void ErrorIdDependsOnExceptionTypeAndPlace()
        {
            var container = new UnityContainer();
            CommonInitialization.Initialize(container, "GroupPolicy", "1.0.0.0", "XDGP");

            // Messages "a" and "b" differ while type and throw place match, so equal ids show the
            // message does not feed the id; the ArgumentException shows the type does.
            var first = ErrorIdHelper.ExceptionToErrorId(container, Thrown(() => new InvalidOperationException("a")));
            var again = ErrorIdHelper.ExceptionToErrorId(container, Thrown(() => new InvalidOperationException("b")));
            var otherType = ErrorIdHelper.ExceptionToErrorId(container, Thrown(() => new ArgumentException("a")));

            // An id is the prefix, a hyphen and eight uppercase hex digits.
            Assert.Matches("^XDGP-[0-9A-F]{8}$", first);
            Assert.Equal(first, again);
            Assert.NotEqual(first, otherType);
        }

        [Fact]
        public void CsvTableRejectsWrongHeadersAndDuplicateRows()
        {
            var table = new CsvTable("Name", "Sid");
            var row = new System.Collections.Generic.Dictionary<string, string> { { "Name", "a" }, { "Sid", "S-1" } };
            table.AddRow(row);

            // Headers must match in order as well as by name: swapped Sid and Name throws, and
            // adding an identical row a second time throws DuplicateRowException.
            table.ValidateColumnHeaders(new[] { "Name", "Sid" });
            var ex = Assert.Throws<InvalidColumnHeadersException>(() => table.ValidateColumnHeaders(new[] { "Sid", "Name" }));
            Assert.Equal("The column headers are incorrect.", ex.Message);
            Assert.Throws<DuplicateRowException>(() => table.AddRow(row));
        }

        [Fact]
        public void PowerShellStringDoublesOnlySingleQuotes()
        {
            // Inside single quotes PowerShell reads everything else literally.
            Assert.Equal("'it''s \"a\"\t`[1]\n'", PowerShellString.Escape("it's \"a\"\t`[1]\n"));
        }
    }
}
