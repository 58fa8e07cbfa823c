/*
 * Walks a policy's Filters folder and turns a filter into a PowerShell object. ResolvePath hands
 * the folder to the visitor and then descends into one FilterType for each matching definition.
 * ConvertToPSObject flattens a filter's common fields, plus the data properties its type names,
 * into note properties.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Filters;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class FilterExtensions
    {
        /// <summary>
        /// "Filters" lists one folder per filter definition the policy's phase and the drive's
        /// versions offer, empty ones too, so that filters can be created or copied into them.
        /// </summary>
        public static void ResolvePath(this FilterCollection filters, string parentPath, Queue<string> path, ModelVisitor visitor)
        {
            var filtersPath = Path.Combine(parentPath, PathElements.Filters);

            // With no segments left, the folder itself is the target. Recursion is then turned
            // into a "*" segment, so every type folder is walked.
            if (path.Count == 0)
            {
                Utilities.Process<FilterCollection, string>(parentPath, PathElements.Filters, visitor, filters, PathElements.Filters);

                if (!visitor.Recurse)
                    return;

                path.Enqueue("*");
            }

            // Only definitions whose versions match the drive's are offered, sorted by name, so
            // listings come out in alphabetical order.
            var types = from d in filters.AvailableFilters
                        where visitor.SupportedVersions.Match(d.SupportedVersions)
                        orderby d.Name
                        select new KeyValuePair<string, FilterType>(d.Name, new FilterType(d, filters));

            foreach (var type in path.Filter(types))
            {
                // Each type gets its own copy of the remaining segments, so siblings do not
                // consume each other's.
                type.ResolvePath(filtersPath, new Queue<string>(path), visitor);
            }
        }

        public static PSObject ConvertToPSObject(this IFilter filter)
        {
            var result = new PSObject();
            result.Properties.Add(new PSNoteProperty("Name", filter.Name));
            result.Properties.Add(new PSNoteProperty("FilterType", filter.FilterType.Name));
            result.Properties.Add(new PSNoteProperty("Mode", filter.Mode));
            result.Properties.Add(new PSNoteProperty("Enabled", filter.Enabled));
            result.Properties.Add(new PSNoteProperty("Comment", filter.Comment));
            // Each name in DataProperties must be an instance property of the filter's runtime
            // type. Non-public ones are read too.
            foreach (var name in filter.FilterType.DataProperties)
            {
                result.Properties.Add(new PSNoteProperty(name, filter.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter, null)));
            }

            return result;
        }
    }
}
