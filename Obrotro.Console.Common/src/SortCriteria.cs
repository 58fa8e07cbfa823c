using System;
using System.ComponentModel;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// The setters are private, so a clone can share the Property string without a later change in
    /// one copy reaching the other.
    /// </summary>
    public sealed class SortCriteria : ICloneable
    {
        public SortCriteria(string property, ListSortDirection direction)
        {
            Property = property;
            SortDirection = direction;
        }

        public string Property { get; private set; }
        public ListSortDirection SortDirection { get; private set; }

        /// <summary>
        /// This class consists of immutable data only, so cloning should be a simple shallow copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
