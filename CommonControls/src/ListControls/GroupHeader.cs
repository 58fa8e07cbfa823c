/*
 * Base class for group header view models, identified by a display name and the property name
 * taken from a selector expression. Equality and hashing use those two strings together with the
 * exact runtime type. Ordering is left to the subclass through CompareToInternal. IsExpanded
 * raises ExpandedChanged and then a property change notification, only when its value actually
 * changes.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.ListControls
{
    public abstract class GroupHeader<T> : ViewModelBase, IGroupHeader, IComparable
    {
        public string DisplayName { get; private set; }
        public string PropertyName { get; private set; }

        private bool _expanded;

        protected GroupHeader(IUnityContainer container, string displayName,
            Expression<Func<T, object>> property) : base(container)
        {
            DisplayName = displayName;
            PropertyName = ReflectionUtilities.GetPropertyName(property);
        }

        public bool IsExpanded
        {
            get { return _expanded; }
            set
            {
                // The early return means a redundant set raises neither event.
                if (_expanded == value)
                    return;
                _expanded = value;
                FireEvent(ExpandedChanged);
                OnPropertyChanged(() => IsExpanded);
            }
        }

        public event EventHandler ExpandedChanged;

        protected abstract int CompareToInternal(object value);

        public int CompareTo(object obj)
        {
            return CompareToInternal(obj);
        }

        public bool Equals(GroupHeader<T> other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Requires the exact same runtime type, so a header of a derived type with the same
            // names is not equal.
            if (other.GetType() != GetType())
            {
                return false;
            }
            return other.DisplayName.Equals(DisplayName) && other.PropertyName.Equals(PropertyName);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GroupHeader<T>);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplies one hash by 37 and adds the other; unchecked lets the product wrap
                // around on overflow instead of throwing in a checked build.
                return DisplayName.GetHashCode() * 37 + PropertyName.GetHashCode();
            }
        }

        public static bool operator ==(GroupHeader<T> left, GroupHeader<T> right)
        {
            // This calls the static object.Equals, which returns false when only one side is null
            // and otherwise uses the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(GroupHeader<T> left, GroupHeader<T> right)
        {
            return !Equals(left, right);
        }

        public static bool operator >(GroupHeader<T> left, GroupHeader<T> right)
        {
            // The ordering operators call CompareTo on left, so left must not be null.
            return left.CompareTo(right) > 0;
        }

        public static bool operator <(GroupHeader<T> left, GroupHeader<T> right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >=(GroupHeader<T> left, GroupHeader<T> right)
        {
            return left.CompareTo(right) >= 0;
        }

        public static bool operator <=(GroupHeader<T> left, GroupHeader<T> right)
        {
            return left.CompareTo(right) <= 0;
        }
    }
}
