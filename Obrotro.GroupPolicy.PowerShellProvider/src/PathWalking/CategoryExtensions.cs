/*
 * Walks a category tree against a queue of remaining path elements. When the queue is empty, it
 * hands the category itself to the visitor. Otherwise it descends into the selected subcategories
 * and into those settings that have an instance. A child is kept only if its phase shares a bit
 * with the requested phase and its versions match the visitor's. Legacy entries are either added
 * to the candidates or passed as hidden names. IsValidPath checks a literal path against the same
 * tree without involving the visitor.
 */
using System;
using System.Linq;
using Obrotro.GroupPolicy.DataModel;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class CategoryExtensions
    {
        public static void ResolvePath(this CategoryTree category, GroupPolicy.Utilities.Phase phase, string parentPath, Queue<string> path, 
            IDictionary<SettingDefinition, SettingInstance> instances, ModelVisitor visitor)
        {
            // A category with no name appears in paths as PathElements.Settings.
            var name = string.IsNullOrEmpty(category.Name) ? PathElements.Settings : category.Name;
            var settingPath = Path.Combine(parentPath, name);

            if (path.Count == 0)
            {
                Utilities.Process<CategoryTree, string>(parentPath, name, visitor, category, name);

                if (!visitor.Recurse)
                    return;

                // Recursion works by adding a "*" element, which the Filter step below then
                // receives as the next element to match against the children.
                path.Enqueue("*");
            }

            // A child whose Phase shares no bit with the requested phase is left out, even when
            // its versions match.
            var subcategories = from c in category.Subcategories where (c.Phase & phase) != 0 where visitor.SupportedVersions.Match(c.SupportedVersions) select new KeyValuePair<string, object>(c.Name, c);
            var settings = from s in category.Settings where (s.Phase & phase) != 0 where visitor.SupportedVersions.Match(s.SupportedVersions) select new KeyValuePair<string, object>(s.Name, s);

            string[] hiddenNames;

            if (visitor.IncludeHidden)
            {
                // A legacy subcategory also counts when only its LegacyPhase matches. Legacy
                // settings stay as key/value pairs, so they resolve under their legacy key rather
                // than the definition's Name.
                subcategories = subcategories.Concat((from c in category.LegacySubcategories where ((c.Phase | c.LegacyPhase) & phase) != 0 where visitor.SupportedVersions.Match(c.LegacySupportedVersions) select new KeyValuePair<string, object>(c.Name, c)));
                settings = settings.Concat((from p in category.LegacySettings where (p.Value.Phase & phase) != 0 where visitor.SupportedVersions.Match(p.Value.SupportedVersions) select new KeyValuePair<string, object>(p.Key, p)));

                hiddenNames = new string[0];
            }
            else
            {
                // When hidden entries are left out, their names are handed to Filter instead.
                hiddenNames = category.LegacySubcategories.Select(c => c.Name).Concat(category.LegacySettings.Keys).ToArray();
            }

            // Subcategories come first, then settings, and each group is sorted by name.
            var all = subcategories.OrderBy(p => p.Key).Concat(settings.OrderBy(p => p.Key));

            foreach (var subObject in Utilities.Filter<object>(path, all, hiddenNames))
            {
                if (subObject is CategoryTree subCategory)
                {
                    // Each child gets its own copy of the queue. A child with an empty queue
                    // enqueues "*" into it, and sharing one queue would change what later siblings
                    // see.
                    subCategory.ResolvePath(phase, settingPath, new Queue<string>(path), instances, visitor);
                }

                if (subObject is DataModel.SettingDefinition setDef)
                {
                    // A definition with no entry in instances is skipped, so only definitions
                    // present there are walked into.
                    if (instances.TryGetValue(setDef, out var inst))
                    {
                        inst.ResolvePath(settingPath, setDef.Name, new Queue<string>(path), visitor);
                    }
                }

                if (subObject is KeyValuePair<string, DataModel.SettingDefinition> setKeyValue)
                {
                    if (instances.TryGetValue(setKeyValue.Value, out var inst))
                    {
                        inst.ResolvePath(settingPath, setKeyValue.Key, new Queue<string>(path), visitor);
                    }
                }
            }
        }

        public static bool IsValidPath(this CategoryTree node, GroupPolicy.Utilities.VersionToken supportedVersions, Queue<string> path)
        {
            if (!supportedVersions.Match(node.SupportedVersions))
            {
                return false;
            }

            if (path.Count == 0)
            {
                return true;
            }

            var child = path.Dequeue();
            // Only regular subcategories and settings are searched, using case-insensitive
            // comparison under the current culture. SingleOrDefault throws if two names differ
            // only by case. Elements are dequeued from the caller's queue: for example, ["A","B"]
            // consumes "A", finds subcategory A, and continues with ["B"].
            var subCat = node.Subcategories.SingleOrDefault(s => s.Name.Equals(child, StringComparison.CurrentCultureIgnoreCase));

            if (subCat != null)
            {
                return subCat.IsValidPath(supportedVersions, path);
            }

            var subSet = node.Settings.SingleOrDefault(s => s.Name.Equals(child, StringComparison.CurrentCultureIgnoreCase));

            if (subSet != null)
            {
                return subSet.IsValidPath(supportedVersions, path);
            }

            return false;
        }
    }
}
