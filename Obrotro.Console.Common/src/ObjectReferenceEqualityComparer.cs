/*
 * Equality comparer that counts two values as equal only when they are the same object; one shared
 * instance serves each T.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Compares objects by reference, whatever their Equals says.
    /// </summary>
    public sealed class ObjectReferenceEqualityComparer<T> : IEqualityComparer<T>
    {
        private static readonly ObjectReferenceEqualityComparer<T> _instance = new ObjectReferenceEqualityComparer<T>();

        public static ObjectReferenceEqualityComparer<T> Instance
        {
            get { return _instance; }
        }

        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            // RuntimeHelpers.GetHashCode ignores any GetHashCode override, so the hash agrees with
            // reference equality.
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
