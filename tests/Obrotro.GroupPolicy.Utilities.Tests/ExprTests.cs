/*
 * Builds policy filter expressions with the Expr helpers and compares the text of their Value with
 * the engine grammar. Calls take comma-separated arguments with no spaces, string literals are
 * quoted, variable names and integers are bare, and byte arrays are written as 0x followed by hex.
 * The last test pins down how LiteralString escapes text.
 */
using System.Collections.Generic;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class ExprTests
    {
        public static IEnumerable<object[]> Expressions()
        {
            // A client IP filter, as 005 builds it.
            yield return new object[]
            {
                Expr.And(Expr.RegistryValueExists("ClientIP"),
                         Expr.IsIpInRange(Expr.RegistryValue("ClientIP"), new byte[] { 10, 0, 0, 1 }, new byte[] { 10, 0, 0, 255 })).Value,
                "And(RegistryValueExists(\"ClientIP\"),IsIpInRange(RegistryValue(\"ClientIP\"),0x0A000001,0x0A0000FF))"
            };
            // The user-phase registry path, with code literals carrying their own escapes.
            yield return new object[]
            {
                Expr.Concat("Software\\\\Policies\\\\", Expr.IntToString(Expr.CurrentSession()), Expr.StringVar("Input.RegistryPath")).Value,
                "Concat(\"Software\\\\Policies\\\\\",IntToString(CurrentSession()),Input.RegistryPath)"
            };
            // An empty byte array is written as a bare 0x.
            yield return new object[]
            {
                Expr.If(Expr.RegistryValueExists("DesktopKind"), Expr.RegistryValue("DesktopKind"), FAByteArray.Empty).Value,
                "If(RegistryValueExists(\"DesktopKind\"),RegistryValue(\"DesktopKind\"),0x)"
            };
            // Or and And keep their wrapper even when given a single argument.
            yield return new object[]
            {
                Expr.Or(Expr.And(Expr.NotEqual(0, Expr.BitAnd(1, Expr.IntegerVar("PrinterAssignments_InUse"))),
                                 Expr.WildcardMatch(Expr.StringVar("PrinterAssignments_ClientName"), Expr.RegistryValue("ClientName")))).Value,
                "Or(And(NotEqual(0,BitAnd(1,PrinterAssignments_InUse)),WildcardMatch(PrinterAssignments_ClientName,RegistryValue(\"ClientName\"))))"
            };
            // Variable names are emitted verbatim, even ones that read like calls or keywords, and
            // an Or with no arguments still writes its parentheses.
            yield return new object[]
            {
                Expr.Or(Expr.And(Expr.Equal(Expr.IntegerVar("Expr"), -3), Expr.BoolVar("And()")), Expr.Not(Expr.Or())).Value,
                "Or(And(Equal(Expr,-3),And()),Not(Or()))"
            };
            yield return new object[]
            {
                Expr.BoolToByteArray(Expr.IsStringInMultistring(Expr.RegistryValue("AGTags"), Expr.LiteralString("Tag"), true)).Value,
                "BoolToByteArray(IsStringInMultistring(RegistryValue(\"AGTags\"),\"Tag\",true))"
            };
            // The explicit cast turns a C# string into a quoted literal just as LiteralString
            // does.
            yield return new object[]
            {
                Expr.Equal((FAString)"Sales", Expr.RegistryValue("DesktopGroup")).Value,
                "Equal(\"Sales\",RegistryValue(\"DesktopGroup\"))"
            };
        }

        [Theory]
        [MemberData(nameof(Expressions))]
        public void ExpressionsAreWrittenInTheEngineGrammar(string actual, string expected)
        {
            Assert.Equal(expected, actual);
        }

        /// <summary>
        /// A quote with no backslash before it gets one, while an existing backslash-quote pair is
        /// left as it is. A single trailing backslash is doubled, so C:\ becomes C:\\ and cannot
        /// escape the closing quote, but a trailing pair stays as written.
        /// </summary>
        [Theory]
        [InlineData("plain", "\"plain\"")]
        [InlineData("say \"hi\"", "\"say \\\"hi\\\"\"")]
        [InlineData("pre \\\" escaped", "\"pre \\\" escaped\"")]
        [InlineData("C:\\", "\"C:\\\\\"")]
        [InlineData("a\\\\", "\"a\\\\\"")]
        public void StringsAreEmbeddedAsWrittenWithBareQuotesEscaped(string text, string expected)
        {
            Assert.Equal(expected, Expr.LiteralString(text).Value);
        }
    }
}
