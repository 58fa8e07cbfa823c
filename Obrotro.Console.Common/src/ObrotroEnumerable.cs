using System;
using System.Collections.Generic;

namespace Obrotro.Console.Common
{
    public static class ObrotroEnumerable
    {
        /// <summary>
        /// Applies the specified function to the corresponding elements of enumerables 
        /// producing a sequence of the results.
        /// </summary>
        /// <typeparam name="TFirst">first seq type to zip.</typeparam>        
        /// <typeparam name="TSecond">second seq type to zip.</typeparam>
        /// <typeparam name="TResult">result type of moving deleate</typeparam>
        /// <param name="first">first of the two sequences to zip</param>
        /// <param name="second">second of the two sequences to zip</param>        
        /// <param name="resultSelector">method to execute while traversing both sequences at same time</param>
        /// <returns>sequence of the results</returns>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector)
        {
            // This method is an iterator, so these checks run only when enumeration starts, not at
            // the call.
            if (first == null)
            {
                throw new ArgumentNullException("first");
            }

            if (second == null)
            {
                throw new ArgumentNullException("second");
            }

            if (resultSelector == null)
            {
                throw new ArgumentNullException("resultSelector");
            }


            // Both enumerators are disposed even if the caller stops enumerating early.
            using (var firstEnumerator = first.GetEnumerator())
            using (var secondEnumerator = second.GetEnumerator())
            {
                // This stops at the shorter sequence. First is advanced before second, so with 3
                // and 2 elements it yields 2 results. It still pulls first's third element and
                // never uses it.
                while (firstEnumerator.MoveNext() && secondEnumerator.MoveNext())
                {
                    yield return resultSelector(firstEnumerator.Current, secondEnumerator.Current);
                }
            }
        }        

        /// <summary>
        /// Splits the sequence into arrays of at most size items; the last one holds the rest.
        /// </summary>
        public static IEnumerable<T[]> Chunk<T>(this IEnumerable<T> source, int size)
        {
            var chunk = new List<T>(size);
            foreach (var item in source)
            {
                chunk.Add(item);
                if (chunk.Count == size)
                {
                    yield return chunk.ToArray();
                    chunk.Clear();
                }
            }

            if (chunk.Count > 0)
            {
                yield return chunk.ToArray();
            }
        }
    }
}
