/*
 * Maps list entries to path segments by zero-based index and walks them. InternalIndex reverses
 * ExternalIndex, both using the invariant culture. InsertPSObject converts a value to the list's
 * element type before adding it. ResolvePath reports the list, then hands each non-null entry on
 * for further walking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class ListExtensions
    {
        /// <summary>
        /// List entries appear in paths under their zero-based position, e.g. "0", "1".
        /// </summary>
        public static string ExternalIndex(int index)
        {
            return index.ToString(CultureInfo.InvariantCulture);
        }

        public static int InternalIndex(string name)
        {
            // A non-numeric segment throws FormatException, which ErrorFor reports as
            // InvalidArgument.
            return int.Parse(name, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the value to the list's item type first; an index equal to Count appends.
        /// </summary>
        public static void InsertPSObject(IList list, int index, object value)
        {
            // The element type comes from a generic IList<T> or ICollection<T> interface:
            // List<string> gives string. A non-generic list falls back to object, which accepts
            // the value as it is.
            var itemType = list.GetType().GetInterfaces()
                               .Where(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(ICollection<>)))
                               .Select(i => i.GetGenericArguments()[0])
                               .FirstOrDefault() ?? typeof(object);
            value = itemType.Convert(value);

            if (index == list.Count)
            {
                list.Add(value);
            }
            else
            {
                list.Insert(index, value);
            }
        }

        public static void ResolvePath(this IList list, string parentPath, string name, Queue<string> path, ModelVisitor visitor)
        {
            var currentPath = Path.Combine(parentPath, name);

            if (path.Count == 0)
            {
                // The list's external form is an anonymous object carrying its Name and the List.
                Utilities.Process<IList, object>(parentPath, name, visitor, list, new { Name = name, List = list });

                if (!visitor.Recurse)
                    return;

                path.Enqueue("*");
            }

            // Keys are the index strings and values the boxed indexes, which the foreach unboxes:
            // a three-item list offers "0", "1" and "2".
            var children = path.Filter(Enumerable.Range(0, list.Count).Select(i => new KeyValuePair<string, object>(ExternalIndex(i), i)));

            foreach (int index in children)
            {
                var item = list[index];
                // Null entries are skipped, so they never appear in listings or matches.
                if (item == null)
                    continue;

                // Strings and values show as a name/value pair; other entries show as themselves.
                var external = item.GetType().IsIgnoredType() ? Utilities.CreateNamedObject(item, ExternalIndex(index), false) : item;
                item.ResolveUnknownObject(external, currentPath, ExternalIndex(index), new Queue<string>(path), visitor);
            }
        }
    }
}
