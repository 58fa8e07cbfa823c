using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Collects the COM objects a block obtains and releases them, last first, when disposed.
    /// Objects that are not COM objects are kept but left alone.
    /// </summary>
    public sealed class ComDisposer : IDisposable
    {
        private readonly List<object> _objects = new List<object>();

        /// <summary>
        /// Registers the object (null is allowed) and returns it, so calls can be wrapped inline.
        /// </summary>
        public T Add<T>(T item)
        {
            if (item != null)
                _objects.Add(item);
            return item;
        }

        /// <summary>
        /// Registers the collection and yields each of its items, registered as well.
        /// </summary>
        public IEnumerable<T> Unwrap<T>(object collection)
        {
            Add(collection);
            foreach (object item in (IEnumerable)collection)
                yield return Add((T)item);
        }

        public void Dispose()
        {
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                if (Marshal.IsComObject(_objects[i]))
                    Marshal.ReleaseComObject(_objects[i]);
            }
            _objects.Clear();
        }
    }
}
