/*
 * Validates and walks the path below phase nodes (Scope) and policies (FilterSet).
 * Scope.ResolvePath rereads the scope on write walks and records it in the visitor's
 * VisitedScopes, so the finish step can save it. It then selects policies by the next segment.
 * FilterSet.ResolvePath either reports the policy and, when recursing, both of its subtrees, or
 * routes the next segment to Settings or Filters. Each step hands copies of the remaining segments
 * to its children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class FilterSetExtensions
    {
        /// <summary>
        /// Checks the path below a policy or template: "Settings" and its categories, or, for a
        /// policy, "Filters" with at most a filter type and a filter name.
        /// </summary>
        public static bool IsValidPath(FilterSetBase filterSet, VersionToken supportedVersions, Queue<string> path)
        {
            // An empty remainder names the policy or template itself, which is always valid.
            if (path.Count == 0)
            {
                return true;
            }

            // The segment is consumed here; both element names compare case-insensitively.
            var element = path.Dequeue();
            if (element.Equals(PathElements.Settings, StringComparison.OrdinalIgnoreCase))
            {
                return filterSet.CategoryTree.IsValidPath(supportedVersions, path);
            }

            // A template is a FilterSetBase but not a FilterSet, so it has no Filters folder.
            if (filterSet is FilterSet && element.Equals(PathElements.Filters, StringComparison.OrdinalIgnoreCase))
            {
                // At most a type and a filter name. "Filters\T\f" leaves two segments and is
                // valid; "Filters\T\f\x" leaves three and is not. Each segment must be a legal
                // file name.
                return path.Count <= 2 && path.All(s => s.IndexOfAny(Path.GetInvalidFileNameChars()) == -1);
            }

            return false;
        }

        /// <summary>
        /// Walks a phase node; the next segment selects policies by name. The scope is recorded
        /// under its path so that writes below it save it.
        /// </summary>
        public static void ResolvePath(this Scope scope, string parentPath, Queue<string> path, ModelVisitor visitor)
        {
            var element = PathElements.PhaseToElement[scope.Phase];
            var scopePath = Path.Combine(parentPath, element);

            // Only write walks reread the scope (Refresh(false)); read walks use what is already
            // loaded.
            if (!visitor.ReadOnly)
            {
                scope.Refresh(false);
            }

            // Keyed by path, so reaching the same scope again replaces its entry instead of adding
            // a second one.
            visitor.VisitedScopes[scopePath] = scope;

            // Same pattern at every level: report the node itself, then recurse by treating it as
            // "*".
            if (path.Count == 0)
            {
                Utilities.Process<Scope, string>(parentPath, element, visitor, scope, element);

                if (!visitor.Recurse)
                    return;

                path.Enqueue("*");
            }

            foreach (var filterSet in path.Filter(from fs in scope.FilterSets select new KeyValuePair<string, FilterSet>(fs.Name, fs)))
            {
                filterSet.ResolvePath(scopePath, new Queue<string>(path), visitor);
            }
        }

        public static void ResolvePath(this FilterSet filterSet, string parentPath, Queue<string> path, ModelVisitor visitor)
        {
            var filterSetPath = Path.Combine(parentPath, filterSet.Name);

            if (path.Count == 0)
            {
                // The external form is passed as a lambda, so the conversion runs only when asked
                // for.
                Utilities.Process(parentPath, filterSet.Name, visitor, filterSet, () => filterSet.ConvertToPSObject());

                if (visitor.Recurse)
                {
                    // Both subtrees get empty queues, so each reports its own root node and
                    // recurses from there.
                    filterSet.CategoryTree.ResolvePath(filterSet.Phase, filterSetPath, new Queue<string>(path), filterSet.Settings, visitor);
                    filterSet.Filters.ResolvePath(filterSetPath, new Queue<string>(path), visitor);
                }
                return;
            }

            // Each fixed child name is used as both key and value. A wildcard matching both visits
            // Settings first.
            var elements = new[] { PathElements.Settings, PathElements.Filters }.Select(s => new KeyValuePair<string, string>(s, s));
            foreach (var element in path.Filter(elements))
            {
                if (element == PathElements.Settings)
                {
                    filterSet.CategoryTree.ResolvePath(filterSet.Phase, filterSetPath, new Queue<string>(path), filterSet.Settings, visitor);
                }
                else
                {
                    filterSet.Filters.ResolvePath(filterSetPath, new Queue<string>(path), visitor);
                }
            }
        }

        /// <summary>
        /// The policy itself, so that its output can be handed back to New-Item -Value.
        /// </summary>
        public static object ConvertToPSObject(this FilterSet filterSet)
        {
            // New-Item -Value thus receives the FilterSet itself, and NewItem's "value is
            // FilterSet" branch copies it.
            return PSObject.AsPSObject(filterSet);
        }
    }
}
