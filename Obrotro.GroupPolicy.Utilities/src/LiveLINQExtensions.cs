using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Obrotro.GroupPolicy.Utilities.Workers;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// The method names match LINQ's query operators so that query syntax binds to these live
    /// versions.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Where",
        Justification = "This matches the LINQ syntax")]
    public static class LiveLinqExtensions
    {
        /// <summary>
        /// Wraps a collection in a live mirror that follows its changes from then on.
        /// </summary>
        public static LiveCollection<T> ToLive<T>(this Collection<T> enumerable)
        {
            return new LiveCollection<T>(enumerable, true);
        }

        /// <summary>
        /// Returns a live filtered view; the predicate is given to WhereWorker along with the
        /// source.
        /// </summary>
        public static LiveCollection<T> Where<T>(this LiveCollection<T> coll, Func<T, bool> predicate)
        {
            return new WhereWorker<T>(coll, predicate);
        }

        /// <summary>
        /// Produces a collection whos contents are in the original collection order sorted by the items themselves
        /// </summary>
        /// <remarks>The sorting is locale dependant</remarks>
        /// <typeparam name="T">The type of items in the collection</typeparam>
        /// <param name="innerCollection">The collection to sort</param>
        /// <returns>A sorted live collection</returns>
        public static LiveCollection<T> OrderBy<T>(this LiveCollection<T> innerCollection)
        {
            // Sorts by the items themselves; a null comparer is passed on to OrderByWorker.
            return new OrderByWorker<T, T>(innerCollection, (T item) => item, null);
        }

        /// <summary>
        /// Produces a collection whos contents are in the original collection order sorted by the items themselves
        /// </summary>
        /// <remarks>The sorting is locale dependant</remarks>
        /// <typeparam name="T">The type of items in the collection</typeparam>
        /// <param name="innerCollection">The collection to sort</param>
        /// <param name="comparer">A comparer used to perform the sorting</param>
        /// <returns>A sorted live collection</returns>
        public static LiveCollection<T> OrderBy<T>(this LiveCollection<T> innerCollection, IComparer<T> comparer)
        {
            // Sorts by the items themselves with the given comparer.
            return new OrderByWorker<T, T>(innerCollection, (T item) => item, comparer);
        }

        /// <summary>
        /// Produces a collection whos contents are in the original collection order sorted by the key that is 
        /// produced by the keySelector
        /// </summary>
        /// <remarks>The sorting is locale dependant</remarks>
        /// <typeparam name="T">The type of items in the collection</typeparam>
        /// <typeparam name="TKey">the type of the key produced by the keySelector</typeparam>
        /// <param name="innerCollection">The collection to sort</param>
        /// <param name="keySelector">A delegate used to extract the sortkey from the item</param>
        /// <returns>A sorted live collection</returns>
        public static LiveCollection<T> OrderBy<T, TKey>(this LiveCollection<T> innerCollection,
            Func<T, TKey> keySelector)
        {
            // Sorts by the selected key; a null comparer is passed on to OrderByWorker.
            return new OrderByWorker<T, TKey>(innerCollection, keySelector, null);
        }

        /// <summary>
        /// Produces a collection whos contents are in the original collection order sorted by the key that is 
        /// produced by the keySelector
        /// </summary>
        /// <remarks>The sorting is locale dependant</remarks>
        /// <typeparam name="T">The type of items in the collection</typeparam>
        /// <typeparam name="TKey">the type of the key produced by the keySelector</typeparam>
        /// <param name="innerCollection">The collection to sort</param>
        /// <param name="keySelector">A delegate used to extract the sortkey from the item</param>
        /// <param name="comparer">A comparer used to perform the sorting</param>
        /// <returns>A sorted live collection</returns>
        public static LiveCollection<T> OrderBy<T, TKey>(this LiveCollection<T> innerCollection, 
            Func<T, TKey> keySelector, IComparer<TKey> comparer)
        {
            // All OrderBy overloads end up here, and each returns a new view over the same source.
            return new OrderByWorker<T, TKey>(innerCollection, keySelector, comparer);
        }
    }    
}
