/*
 * Provides two static trace categories, Provider and Filters. Their methods tag each message with
 * its kind (assert, error, warning, info, entry or exit, plus any severity or accessibility) and
 * write it through Trace.WriteLine under the category. Printf-style %s and %d placeholders are
 * converted to .NET composite format before the arguments are applied.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Obrotro.GroupPolicy.Utilities.Diagnostics
{
    /// <summary>
    /// The trace sources of the policy parts, written through System.Diagnostics.Trace.
    /// </summary>
    public static class Tracer
    {
        private static readonly ITrace _provider = new CategoryTrace("Provider");
        private static readonly ITrace _filters = new CategoryTrace("Filters");

        public static ITrace Provider
        {
            get { return _provider; }
        }

        public static ITrace Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Writes each message under its category; a message without arguments is written as is.
        /// </summary>
        private sealed class CategoryTrace : ITrace
        {
            /// <summary>
            /// Matches only %s and %d; other printf specifiers stay in the text unchanged.
            /// </summary>
            private static readonly Regex PrintfToken = new Regex("%[sd]");
            private readonly string _category;

            internal CategoryTrace(string category)
            {
                _category = category;
            }

            public void Assert(bool condition, string format, params object[] args)
            {
                if (condition)
                    return;

                // A failed assertion is traced first, then stops in the debugger when one is
                // attached; without a debugger, execution simply continues.
                Write("Assert", format, args);
                if (Debugger.IsAttached)
                    Debugger.Break();
            }

            public void Error(string format, params object[] args)
            {
                Write("Error", format, args);
            }

            public void Error(Severity severity, string format, params object[] args)
            {
                Write("Error " + severity, format, args);
            }

            public void Warning(string format, params object[] args)
            {
                Write("Warning", format, args);
            }

            public void Warning(Severity severity, string format, params object[] args)
            {
                Write("Warning " + severity, format, args);
            }

            public void Info(string format, params object[] args)
            {
                Write("Info", format, args);
            }

            public void Info(Severity severity, string format, params object[] args)
            {
                Write("Info " + severity, format, args);
            }

            public void Entry(Accessibility type, string className, string methodName)
            {
                // The empty format leaves a message of just the class and method name followed by
                // a space.
                Entry(type, className, methodName, string.Empty);
            }

            public void Entry(Accessibility type, string className, string methodName, string format, params object[] args)
            {
                // The class and method name come before the caller's format, so the placeholders
                // in format still line up with args.
                Write("Entry " + type, className + "." + methodName + " " + format, args);
            }

            public void Exit(Accessibility type, string className, string methodName)
            {
                Exit(type, className, methodName, string.Empty);
            }

            public void Exit(Accessibility type, string className, string methodName, string format, params object[] args)
            {
                Write("Exit " + type, className + "." + methodName + " " + format, args);
            }

            private void Write(string kind, string format, object[] args)
            {
                string message = format;
                // Without arguments the format is written literally, so braces or % signs in it
                // are never interpreted.
                if (args != null && args.Length > 0)
                {
                    // printf-style tokens become {0}, {1}, ... in their order.
                    int index = 0;
                    // The counter is captured by the replacement lambda and goes up by one per
                    // match: "open %s failed %d" with ("a", 5) becomes "open {0} failed {1}", then
                    // "open a failed 5".
                    message = string.Format(CultureInfo.InvariantCulture,
                        PrintfToken.Replace(format, m => "{" + index++ + "}"), args);
                }

                // The two-argument Trace.WriteLine puts the category in front, giving lines such
                // as "Filters: Warning: text".
                Trace.WriteLine(kind + ": " + message, _category);
            }
        }
    }
}
