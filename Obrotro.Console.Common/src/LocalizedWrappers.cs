using System.Collections.Generic;
using System.Linq;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Display texts of a set of values, e.g. the members of an enum. Derived classes Add each value
    /// with its text in the order they are listed; the first entry for a value or a text wins.
    /// </summary>
    public abstract class LocalizedWrappers<T>
    {
        private readonly List<LocalizedWrapper<T>> _wrappers = new List<LocalizedWrapper<T>>();

        protected void Add(T value, string localizedString)
        {
            _wrappers.Add(new LocalizedWrapper<T>(value, localizedString));
        }

        /// <summary>
        /// The wrapper of the value, or null when it has no text.
        /// </summary>
        public LocalizedWrapper<T> GetLocalizedWrapper(T value)
        {
            return _wrappers.FirstOrDefault(w => EqualityComparer<T>.Default.Equals(w.Value, value));
        }

        /// <summary>
        /// The wrapper with this text, or null.
        /// </summary>
        public LocalizedWrapper<T> GetLocalizedWrapperForLocalizedName(string localizedName)
        {
            return _wrappers.FirstOrDefault(w => string.Equals(w.LocalizedString, localizedName));
        }

        public int LocalizedWrapperCount()
        {
            return _wrappers.Count;
        }
    }

    /// <summary>
    /// A value and its display text; shows as the text.
    /// </summary>
    public sealed class LocalizedWrapper<T>
    {
        public LocalizedWrapper(T value, string localizedString)
        {
            Value = value;
            LocalizedString = localizedString;
        }

        public T Value { get; private set; }

        public string LocalizedString { get; private set; }

        public override string ToString()
        {
            return LocalizedString;
        }
    }
}
