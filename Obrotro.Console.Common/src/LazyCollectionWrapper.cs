/*
 * Defers filling a collection until it is first read. The wrapper keeps the target collection and
 * a sequence of LazyLoad values. The Collection getter loads each value and adds it once, under a
 * lock. Implicit conversions let a wrapper stand where the collection is expected, and the
 * reverse.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obrotro.Console.Common
{
    public static class LazyCollectionWrapper
    {
        public static LazyCollectionWrapper<TCollection, T> Create<TCollection, T>(TCollection collection, IEnumerable<LazyLoad<T>> values)
            where TCollection : ICollection<T>
        {
            return new LazyCollectionWrapper<TCollection, T>(collection, values);
        }
    }

    /// <summary>
    /// Holds a collection and the lazy values that belong in it; the values are loaded and added
    /// the first time the collection is taken out of the wrapper.
    /// </summary>
    public sealed class LazyCollectionWrapper<TCollection, T>
        where TCollection : ICollection<T>
    {
        private readonly object _sync = new object();
        private readonly TCollection _collection;
        /// <summary>
        /// Set to null once drained; null here means nothing is left to add.
        /// </summary>
        private IEnumerable<LazyLoad<T>> _pending;

        public LazyCollectionWrapper(TCollection collection, IEnumerable<LazyLoad<T>> values)
        {
            _collection = collection;
            _pending = values;
        }

        public TCollection Collection
        {
            get
            {
                lock (_sync)
                {
                    if (_pending != null)
                    {
                        // The sequence is copied and the field cleared before any Add, so a second
                        // read never adds the values again; if a loader throws, the values not yet
                        // added are not tried again.
                        var values = _pending.ToList();
                        _pending = null;
                        foreach (var value in values)
                        {
                            _collection.Add(value.Value);
                        }
                    }
                }

                return _collection;
            }
        }

        public static implicit operator TCollection(LazyCollectionWrapper<TCollection, T> wrapper)
        {
            return wrapper == null ? default(TCollection) : wrapper.Collection;
        }

        public static implicit operator LazyCollectionWrapper<TCollection, T>(TCollection collection)
        {
            // A wrapped plain collection has no pending values, so reading it gives back the
            // collection unchanged; null stays null.
            return collection == null ? null : new LazyCollectionWrapper<TCollection, T>(collection, null);
        }
    }
}
