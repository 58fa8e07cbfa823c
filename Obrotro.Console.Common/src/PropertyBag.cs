namespace Obrotro.Console.Common
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// This class represents a basic property bag which saves its name-value pairs in a dictionary. 
    /// It also provides basic INotifyPropertyChange support and additional functionality for merging information
    /// into an existing property bag as can happen when a list of itmes needs updating.
    /// </summary>
    public sealed class PropertyBag : INotifyPropertyChanged
    {
        /// <summary>
        /// Comparable identifier of this property bag. Guaranteed to be unique.
        /// </summary>
        private readonly int _guid;

        /// <summary>
        /// Id for the next instance of a property bag. Used for defining <see cref="_guid" />.
        /// </summary>
        private static int _nextId = 0;

        /// <summary>
        /// This dictionary contains all actual properties.
        /// </summary>
        private readonly PropertyCollection _propertyCollection = new PropertyCollection();

        /// <summary>
        /// Locking object used whenever accessing <see cref="_propertyCollection" />.
        /// </summary>
        private readonly object _sync = new object();

        /// <summary>
        /// Constructor. Gives each instance of this class a unique ID.
        /// </summary>
        public PropertyBag()
        {
            // Interlocked keeps ids unique across threads. Duplicate relies on these ids to order
            // lock acquisition between two bags.
            _guid = Interlocked.Increment(ref _nextId);
        }

        /// <summary>
        /// Sets the property to the specified value.
        /// </summary>
        /// <param name="name">The name of the property to set.</param>
        /// <param name="value">The value of the property to set.</param>
        /// <returns>True if the property's value was changed as a result of the setting operation; false otherwise.</returns>
        public bool Set<T>(string name, T value)
        {
            T oldValue;
            lock (_sync)
            {
                // Get takes _sync again while it is already held. Monitor locks are re-entrant, so
                // this does not block.
                oldValue = Get<T>(name);
                // An equal but separate object of a reference type other than string still counts
                // as a change, because AreEqual compares such values by reference.
                if (AreEqual(value, oldValue))
                {
                    return false;
                }
                (_propertyCollection[name]) = value;
            }
            // Raised after the lock is released, so handlers do not run while this bag is locked.
            OnPropertyChanged(name);
            return true;
        }

        /// <summary>
        /// Sets the property described by the expression to the specified value.
        /// </summary>
        /// <typeparam name="T">Type of the property to set.</typeparam>
        /// <param name="expression">Expression describing the property to set. This expression must describe a property not a field!</param>
        /// <param name="value">New value for the property.</param>
        /// <returns>True if the property's value was changed as a result of the setting operation; false otherwise.</returns>
        public bool Set<T>(Expression<Func<T>> expression, T value)
        {
            return Set(ReflectionUtilities.GetPropertyName(expression), value);
        }

        /// <summary>
        /// Gets a property of the specified type and name.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the property, defaulted if the property is not in the property bag.</returns>
        public T Get<T>(string name)
        {
            lock (_sync)
            {
                // A missing key gives null from the collection and then default(T). A stored value
                // of a different type throws InvalidCastException.
                return (T)(_propertyCollection[name] ?? default(T));
            }
        }

        /// <summary>
        /// Gets a property of the specified type identified by an expression.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="expression">Expression describing the property to set. This expression must describe a property not a field!</param>
        /// <returns>The value of the property, defaulted if the property is not in the property bag.</returns>
        public T Get<T>(Expression<Func<T>> expression)
        {
            return Get<T>(ReflectionUtilities.GetPropertyName(expression));
        }

        /// <summary>
        /// Gets the property named after the calling property.
        /// </summary>
        public T GetAuto<T>([CallerMemberName] string name = null)
        {
            return Get<T>(name);
        }

        /// <summary>
        /// Sets the property named after the calling property.
        /// </summary>
        /// <returns>True if the property's value was changed as a result of the setting operation; false otherwise.</returns>
        public bool SetAuto<T>(T value, [CallerMemberName] string name = null)
        {
            return Set(name, value);
        }

        /// <summary>
        /// Merges the values of the other property bag into this one.
        /// Properties existing in this one but not in the other one will be removed.
        /// Properties in the other one but not not in this one will be added.
        /// This method takes care of locking both property bags and handles re-entrance
        /// situations where two threads could deadlock when merging. This is done by impossing
        /// an access order that is determined by the <see cref="_guid" /> of the property bags.        
        /// </summary>
        /// <param name="other">The other property bag.</param>
        public void Duplicate(PropertyBag other)
        {
            // Locks are always taken lower id first, so two threads merging the same pair in
            // opposite directions cannot deadlock. Merging a bag into itself takes the same lock
            // twice, which Monitor allows.
            if (_guid.CompareTo(other._guid) < 0)
            {                
                lock (_sync)
                {
                    lock (other._sync)
                    {
                        DuplicateInternal(other);
                    }
                }
            }
            else
            {
                lock (other._sync)
                {
                    lock (_sync)
                    {
                        DuplicateInternal(other);
                    }
                }
            }
        }

        /// <summary>
        /// Runs with both locks held, so any PropertyChanged handlers raised here execute while
        /// both bags are locked.
        /// </summary>
        void DuplicateInternal(PropertyBag other)
        {
            var thisKeys = _propertyCollection.Keys.Cast<string>();
            var otherKeys = other._propertyCollection.Keys.Cast<string>().ToList();
            // ToList fixes the difference before the loop writes to the collection. Removed keys
            // are set to null rather than deleted, so they stay in Keys. An event fires only if
            // the old value was not already a default.
            var removedKeys = thisKeys.Except(otherKeys).ToList();
            foreach (var key in removedKeys)
            {
                var o = this._propertyCollection[key];
                if (!IsDefault(o))
                {
                    this._propertyCollection[key] = null;
                    OnPropertyChanged(key);
                }
            }

            //  copy all the new values from other into this one
            foreach (var key in otherKeys)
            {
                // The value is assigned, not cloned, so reference-type values end up shared by
                // both bags.
                if (!AreEqual(other._propertyCollection[key], this._propertyCollection[key]))
                {
                    this._propertyCollection[key] = other._propertyCollection[key];
                    OnPropertyChanged(key);
                }
            }
        }

        /// <summary>
        /// Compares two object for equality, handling various simple cases (e.g. both are null, or are the same object).
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The equality of the two objects. True if they are equal.</returns>
        static bool AreEqual(object left, object right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }

            var leftType = left.GetType();
            if (leftType != right.GetType())
            {
                return false;
            }

            // Only value types and strings are compared by value. Any other type is unequal unless
            // it is the same instance, so two equal List<int> objects differ.
            if (leftType.IsValueType || (leftType == typeof(string)))
            {
                if (Object.Equals(left, right))
                {
                    return true;
                }
            }

            return false;
        }

        static bool IsDefault(object o)
        {
            if (o == null)
            {
                return true;
            }
            // A value type counts as default when it equals its zero value, e.g. 0, false or
            // Guid.Empty. A reference type counts only when null.
            var type = o.GetType();
            return type.IsValueType && Equals(o, Activator.CreateInstance(type));
        }

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// INotifyPropertyChanged implementation. Triggered whenever a property is set
        /// or if there's a reset of all properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires the <see cref="PropertyChanged" /> event.
        /// </summary>
        /// <param name="name">The name of the property that has changed.</param>
        void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {                
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }
}
