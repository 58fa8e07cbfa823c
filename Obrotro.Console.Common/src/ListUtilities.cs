using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Helpers for lists and sequences; most are also extension methods.
    /// </summary>
    public static class ListUtilities
    {
        /// <summary>
        /// True when both lists hold equal items in the same order.
        /// </summary>
        public static bool ContentsAreEqual<T>(IList<T> first, IList<T> second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }

            return first.Count == second.Count && first.SequenceEqual(second);
        }

        /// <summary>
        /// The items as text, separated by ", ", e.g. "Name, Description"; "null" for no list.
        /// </summary>
        public static string ValuesAsString<T>(IEnumerable<T> values)
        {
            if (values == null)
            {
                return "null";
            }

            return string.Join(", ", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Index of the first item that matches, or -1.
        /// </summary>
        public static int FindIndex<T>(IList<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (match(list[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// A new set with the same items and the same comparer.
        /// </summary>
        public static HashSet<T> DeepClone<T>(this HashSet<T> set)
        {
            return set == null ? null : new HashSet<T>(set, set.Comparer);
        }

        /// <summary>
        /// True when there is at least one item and every item matches.
        /// </summary>
        public static bool AnyAndAll<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            bool any = false;
            foreach (var item in items)
            {
                if (!predicate(item))
                {
                    return false;
                }

                any = true;
            }

            return any;
        }

        public static HashSet<TKey> ToHashSet<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            return new HashSet<TKey>(items.Select(keySelector));
        }
    }
}
