using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities.Diagnostics;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Marks a Filter class as a filter the UI can discover and support.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class FilterDefinitionAttribute : Attribute
    {
        public FilterDefinitionAttribute(Type filterType)
        {
            this.FilterType = filterType;
        }

        public Type FilterType { get; set; }
    }

    /// <summary>
    /// Provides token/resource lookup to support multi-lingual UI.
    /// </summary>
    public static class FilterStringTable
    {
        /// <summary>
        /// Tokens look like "#(Filter: key , arg1 , arg2)"; e.g. Tokenize("Key", "a,b") yields
        /// "#(Filter: Key , a\,b)".
        /// </summary>
        private const string Prefix    = "#(Filter: ";
        private const string Suffix    = ")";
        private const string Separator = " , ";

        /// <summary>
        /// Looks up a text resource from a #(Filter:xxx) token (meant to be returned by 
        /// a filter during it's Report)
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static FilterResult LookupResultToken(string token)
        {
            Match match = _resultTokenRegex.Match(token);
            if (!match.Success)
            {
                throw new ArgumentException("Argument is not a #(Filter: xxx) token", "token");
            }

            // For "#(Filter: DesktopTagReportingTrueDeny , x)": type "DesktopTag", matched True,
            // extra empty, mode Deny; after inversion the key is "DesktopTagFalseReportResult".
            string type = match.Groups[1].Captures[0].Value;
            bool matched = bool.Parse(match.Groups[2].Captures[0].Value);
            string extra = match.Groups[3].Captures.Count == 0 ? string.Empty : match.Groups[3].Captures[0].Value;
            Mode mode = (Mode)Enum.Parse(typeof(Mode), match.Groups[4].Captures[0].Value);
            // Arguments are unescaped and then looked up, so an argument that is itself a token is
            // expanded.
            string[] args = (from Capture c in match.Groups[5].Captures select Lookup(FilterStringTable.Unescape(c.Value))).ToArray();

            //Invert result if mode is deny
            if (mode == Mode.Deny) matched = !matched;

            //The resource key has the (possibly inverted) match result appended
            string resource = Strings.ResourceManager.GetString(type + extra + matched.ToString() + "ReportResult", Strings.Culture);

            return new FilterResult()
            {
                FilterType = type,
                Mode = mode,
                Matched = matched,
                Text = Strings.Format(resource, args)
            };
        }

        /// <summary>
        /// Looks up a string, even if it contains a token
        /// </summary>
        /// <param name="toLookup">String to lookup, may be an actual string or may be a token string</param>
        /// <returns></returns>
        public static string Lookup(string toLookup)
        {
            // Anything not wrapped in the prefix and suffix is returned unchanged.
            if (!toLookup.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase) ||
                !toLookup.EndsWith(Suffix, StringComparison.OrdinalIgnoreCase))
            {
                return toLookup;
            }

            //Pull off the prefix and suffix
            string content = toLookup.Substring(Prefix.Length, toLookup.Length - Prefix.Length - Suffix.Length);

            try
            {
                // Escaping keeps the separator out of arguments, since every comma becomes "\,".
                // Empty pieces are dropped and take no placeholder.
                string[] pieces = content.Split(new string[] { FilterStringTable.Separator }, StringSplitOptions.RemoveEmptyEntries);

                IEnumerable<string> processedPieces = from s in pieces select Lookup(FilterStringTable.Unescape(s));

                // The first piece is the resource key; the rest are format arguments, each
                // expanded recursively.
                string format = Strings.ResourceManager.GetString(processedPieces.First(), Strings.Culture);
                return Strings.Format(format, processedPieces.Skip(1).ToArray());
            }
            catch (Exception ex)
            {
                // Any failure is logged and the token's inner text, without prefix and suffix, is
                // returned.
                Tracer.Filters.Error(ex.ToString());

                //Worst case, return the literal
                return content;
            }
        }

        internal static string Tokenize(string token, params string[] args)
        {
            return FilterStringTable.Prefix + string.Join(FilterStringTable.Separator, new string[] { FilterStringTable.Escape(token) }.Concat(from s in args select FilterStringTable.Escape(s)).ToArray()) + FilterStringTable.Suffix;
        }

        /// <summary>
        /// Escapes ) and ,
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string Escape(string s)
        {
            // Must stay the inverse of Unescape so tokens round-trip through Lookup.
            return s.Replace(",", "\\,").Replace(")", "\\)");
        }

        /// <summary>
        /// Unescapes ) and ,
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string Unescape(string s)
        {
            return s.Replace("\\,", ",").Replace("\\)", ")");
        }

        #region Private Fields

        /// <summary>
        /// Group 1 is the text before "Reporting", 2 the result, 3 optional extra text, 4 the mode,
        /// 5 each argument; the lookbehind stops an argument from ending just before an escaped ")"
        /// or ",".
        /// </summary>
        private static readonly Regex _resultTokenRegex = new Regex(@"#\(Filter: (?<1>[\w]+)Reporting(?<2>True|False)(?<3>[\w]*)(?<4>Allow|Deny)( , ((?<5>.*?)(?<!\\)))*\)", RegexOptions.Compiled);

        #endregion
    }
}
