/*
 * Builds a report of whether a Group Policy object applied, based on its filter rows, and groups
 * explanatory texts into blocks keyed by localized result headings. Each constructor turns its
 * rows into filter results and passes them to the matching CreateFilterExplanation overload. One
 * constructor resolves and deserializes IFilter objects from a Unity container. The other looks up
 * result tokens in FilterStringTable. Both overloads apply the same rule to set Applied and fill
 * FilterBlocks, and every stored string is XML-escaped on assignment.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Linq;

using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Filters;

using Microsoft.Practices.Unity;

#endregion

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    public class PolicyReport
    {
        private string _gpo;
        private string _name;

        public string Gpo
        {
            get { return _gpo; }
            // Stores the SecurityElement.Escape form, so characters such as < and & reach readers
            // as XML entities.
            private set { _gpo = System.Security.SecurityElement.Escape(value); }
        }

        public string Name
        {
            get { return _name; }
            private set { _name = System.Security.SecurityElement.Escape(value); }
        }

        public bool Applied { get; private set; }

        private IDictionary<string, IEnumerable<string>> _filterBlocks;

        public IDictionary<string, IEnumerable<string>> FilterBlocks
        {
            get { return _filterBlocks; }
            private set
            {
                // Copies the dictionary and escapes every text. ToArray also runs the lazy queries
                // built in CreateFilterExplanation, so each block is evaluated once, here.
                _filterBlocks = value.ToDictionary(p => p.Key,
                                                   p => (IEnumerable<string>)
                                                        p.Value.Select(s => System.Security.SecurityElement.Escape(s)).ToArray());
            }
        }

        /// <summary>
        /// Each row needs "Type" (the container registration name), "Name" (Base64 filter data) and
        /// "Value" (bytes whose nonzero content means the filter matched).
        /// </summary>
        internal PolicyReport(string gpo,
                              string name,
                              IEnumerable<Dictionary<string, object>> rows,
                              IUnityContainer container)
        {
            Gpo = gpo;
            // If DecodeName throws FormatException, the raw name is kept instead.
            try
            {
                Name = name.DecodeName();
            }
            catch (FormatException)
            {
                Name = name;
            }

            // ToArray resolves every filter once, because the results are then filtered several
            // times.
            CreateFilterExplanation(rows.Select(r =>
                                                {
                                                    // Resolves the named IFilter registration whose key
                                                    // is the upper-cased type.
                                                    var f = container.Resolve<IFilter>(((string)r["Type"]).ToUpperInvariant());
                                                    f.Deserialize(Convert.FromBase64String((string)r["Name"]));
                                                    // Matched if any byte is nonzero. For example,
                                                    // {0,0,1} gives true, while all zeros or an empty
                                                    // array give false.
                                                    return new KeyValuePair<IFilter, bool>(f,
                                                                                           ((byte[])r["Value"]).Any(
                                                                                            b => b != 0));
                                                }).ToArray());
        }

        /// <summary>
        /// Deny filters block the policy when matched. Allow filters are grouped by FilterType:
        /// within a type one match is enough, and across types every type with allow filters needs
        /// a match.
        /// </summary>
        private void CreateFilterExplanation(KeyValuePair<IFilter, bool>[] results)
        {
            var filterBlocks = new Dictionary<string, IEnumerable<string>>();

            var denied = results.Where(r => r.Key.Mode == Mode.Deny).ToArray();
            var allow = results.Where(r => r.Key.Mode == Mode.Allow).ToArray();
            var matched = denied.Where(r => r.Value).ToArray();
            var notMatched = denied.Where(r => !r.Value).ToArray();
            var allowMatch = allow.Where(r => r.Value)
                                  .GroupBy(r => r.Key.FilterType)
                                  .ToDictionary(g => g.Key,
                                                g => g.Cast<KeyValuePair<IFilter, bool>>());
            var allowNotMatch = allow.Where(r => !r.Value)
                                     .GroupBy(r => r.Key.FilterType)
                                     .ToDictionary(g => g.Key,
                                                   g => g.Cast<KeyValuePair<IFilter, bool>>());
            var allowedObjectButFilterIsNotMatched = allowNotMatch.Where(p => allowMatch.Keys.Contains(p.Key))
                                                                  .SelectMany(p => p.Value)
                                                                  .ToArray();

            // Example: User allow filters A (matched) and B (unmatched), and Group allow filter C
            // (unmatched). Group has no match, so Applied is false. With no filters at all,
            // Applied is true.
            Applied = !matched.Any() && allowNotMatch.All(g => allowMatch.Select(m => m.Key).Contains(g.Key));
            // Matched deny filters take priority. When one exists, the list of unmatched allow
            // types is skipped.
            if (matched.Any())
            {
                filterBlocks[Strings.FilterResultDeniedMatched] = matched.Select(r => TextFor(r));
            }
            else if (!Applied && allowNotMatch.Any())
            {
                // Lists only unmatched allow filters whose type had no matching filter, which are
                // the ones that caused the denial.
                filterBlocks[Strings.FilterResultNotAppliedAllowedNotMatchedPolicyDenied] =
                    allowNotMatch.Where(p => !allowMatch.Keys.Contains(p.Key))
                                 .SelectMany(p => p.Value)
                                 .Select(r => TextFor(r));
            }
            if (allowMatch.Any())
            {
                // The same matched allow texts are filed under the applied or the denied heading,
                // depending on Applied.
                filterBlocks[Applied ? Strings.FilterResultAllowedMatchedPolicyApplied : Strings.FilterResultNotAppliedAllowedMatchedPolicyDenied] =
                    allowMatch.Values.SelectMany(g => g.Select(r => TextFor(r)));
            }

            // These are unmatched allow filters in types that were still satisfied by another
            // filter. If a deny filter matched, every unmatched allow filter is listed instead.
            if (allowedObjectButFilterIsNotMatched.Any())
            {
                filterBlocks[Strings.FilterResultAppliedAllowedNotMatched] =
                    (matched.Any()
                         ? allowNotMatch.Values.SelectMany(r => r)
                         : allowedObjectButFilterIsNotMatched).Select(
                                                                      r => TextFor(r));
            }
            // Unmatched deny filters are listed for information, since they did not block the
            // policy.
            if (notMatched.Any())
            {
                filterBlocks[Strings.FilterResultDeniedNotMatched] = notMatched.Select(r => TextFor(r));
            }

            // Assigned last, so the setter escapes and evaluates every pending query.
            FilterBlocks = filterBlocks;
        }

        private static string TextFor(KeyValuePair<IFilter, bool> result)
        {
            // The filter builds its own text for the matched or unmatched outcome.
            return result.Key.ReportingDescription(result.Value);
        }

        #region Admin Pack constructor

        /// <summary>
        /// The key is the GPO and the value is the encoded name. Each row needs "result" and the
        /// two element result strings.
        /// </summary>
        internal PolicyReport(KeyValuePair<string, string> fullName, IEnumerable<Dictionary<string, object>> rows)
        {
            Gpo = fullName.Key;
            Name = fullName.Value.DecodeName();
            // For each row, the true or false result string is chosen by "result" and turned into
            // a FilterResult by the token lookup.
            CreateFilterExplanation(
                                    rows.Select(r => FilterStringTable.LookupResultToken((string)(((bool)r["result"]) ? r["elementTrueResult"] : r["elementFalseResult"]))));
        }

        /// <summary>
        /// Mirrors the IFilter overload exactly, but reads Mode, Matched, FilterType and Text
        /// directly from each FilterResult.
        /// </summary>
        private void CreateFilterExplanation(IEnumerable<FilterResult> results)
        {
            var filterBlocks = new Dictionary<string, IEnumerable<string>>();

            // deniedNot holds every deny-mode result, and denied holds only the matched ones. The
            // two ToArray calls each enumerate the source, so the lookups run twice.
            var deniedNot = results.Where(r => r.Mode == Mode.Deny).ToArray();
            var allow = results.Where(r => r.Mode == Mode.Allow).ToArray();
            var denied = deniedNot.Where(r => r.Matched).ToArray();
            var notMatched = deniedNot.Where(r => !r.Matched).ToArray();
            var allowMatch = allow.Where(r => r.Matched)
                                  .GroupBy(r => r.FilterType)
                                  .ToDictionary(g => g.Key, g => g.Cast<FilterResult>());
            var allowNotMatch = allow.Where(r => !r.Matched)
                                     .GroupBy(r => r.FilterType)
                                     .ToDictionary(g => g.Key, g => g.Cast<FilterResult>());
            var allowedObjectButFilterIsNotMatched = allowNotMatch.Where(p => allowMatch.Keys.Contains(p.Key))
                                                                  .SelectMany(p => p.Value)
                                                                  .ToArray();

            // Same rule as the other overload: no matched deny filter, and every allow type with
            // an unmatched filter also has a matched one.
            Applied = !denied.Any() && allowNotMatch.All(g => allowMatch.Select(m => m.Key).Contains(g.Key));
            if (denied.Any())
            {
                filterBlocks[Strings.FilterResultDeniedMatched] = denied.Select(r => r.Text);
            }
            else if (!Applied && allowNotMatch.Any())
            {
                filterBlocks[Strings.FilterResultNotAppliedAllowedNotMatchedPolicyDenied] =
                    allowNotMatch.Where(p => !allowMatch.Keys.Contains(p.Key))
                                 .SelectMany(p => p.Value)
                                 .Select(r => r.Text);
            }
            if (allowMatch.Any())
            {
                filterBlocks[Applied ? Strings.FilterResultAllowedMatchedPolicyApplied : Strings.FilterResultNotAppliedAllowedMatchedPolicyDenied] =
                    allowMatch.Values.SelectMany(g => g.Select(r => r.Text));
            }

            if (allowedObjectButFilterIsNotMatched.Any())
            {
                // With a matched deny filter, all unmatched allow texts are listed here, because
                // the not-applied block above was skipped.
                filterBlocks[Strings.FilterResultAppliedAllowedNotMatched] =
                    (denied.Any()
                         ? allowNotMatch.Values.SelectMany(r => r)
                         : allowedObjectButFilterIsNotMatched).Select(
                                                                      r => r.Text);
            }

            if (notMatched.Any())
            {
                filterBlocks[Strings.FilterResultDeniedNotMatched] = notMatched.Select(r => r.Text);
            }

            FilterBlocks = filterBlocks;
        }

        #endregion
    }
}
