using System;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// This utility tracks whether or not we have made any changes that must be committed.
    /// 
    /// Typical usage:
    ///    var changeTracker = new ChangeTracker();
    ///    foreach (var settingspair in settingsPairs)
    ///    {
    ///        changeTracker.NewValueIfDifferent(settingsPair.CurrentValue, settingsPair.NewValue);
    ///    }
    ///    
    ///    if (changeTracker.Changed)
    ///    {
    ///        CommitChanges();
    ///    }
    /// </summary>
    public class ChangeTracker
    {
        public ChangeTracker()
        {
            this.Changed = false;
        }

        /// <summary>
        /// This only ever goes from false to true and nothing resets it. Use one tracker per batch
        /// of changes.
        /// </summary>
        public bool Changed { get; private set; }

        /// <summary>
        /// If the two properties are different then return the new property value
        /// and remember that we have detected a change in this entity.
        /// </summary>
        public T? NewValueIfDifferent<T>(T originalProperty, T updateProperty)
            where T : struct  /* It is expected that this will be used for ValueTypes such as enums, structs and DateTimes*/
        {
            // Returning null means "unchanged", which is why the result is nullable. Equality uses
            // T.Equals, so structs compare field by field unless they override it.
            if (originalProperty.Equals(updateProperty))
            {
                return null;
            }

            Changed = true;
            return updateProperty;
        }

        /// <summary>
        /// If the two properties are different then return the new property value, call outputing function,
        /// and remember that we have detected a change in this entity.
        /// </summary>
        public T? NewValueIfDifferentAndSet<T>(T originalProperty, T updateProperty, Action<T> setOutput)
            where T : struct  /* It is expected that this will be used for ValueTypes such as enums, structs and DateTimes*/
        {
            if (originalProperty.Equals(updateProperty))
            {
                return null;
            }

            // setOutput runs only for differing values, before Changed is set. If it throws,
            // Changed keeps its earlier value.
            setOutput(updateProperty);

            Changed = true;
            return updateProperty;
        }

        /// <summary>
        /// If the two properties are different then return the new property value
        /// and remember that we have detected a change in this entity using a case sensitive comparison
        /// </summary>
        public string NewValueIfDifferent(string originalProperty, string updateProperty)
        {
            // The comparison is ordinal and case sensitive, so "abc" to "ABC" counts as a change
            // and two nulls do not. A change to null also returns null, so check Changed rather
            // than the return value.
            if (String.Equals(originalProperty, updateProperty, StringComparison.Ordinal))
            {
                return null;
            }

            Changed = true;
            return updateProperty;
        }

        /// <summary>
        /// If the two properties are different then set new property value, and return
        /// the new value. Flag that we detected a change in this entity using a case
        /// sensitive comparison.
        /// </summary>
        public string NewValueIfDifferentAndSet(string originalProperty, string updateProperty, Action<string> setOutput)
        {
            if (String.Equals(originalProperty, updateProperty, StringComparison.Ordinal))
            {
                return null;
            }

            // Same rule as above: setOutput receives null when the new value is null and the
            // original wasn't.
            setOutput(updateProperty);

            Changed = true;
            return updateProperty;
        }
    }
}
