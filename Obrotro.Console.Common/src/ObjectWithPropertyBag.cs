using System.Linq.Expressions;
using System.ComponentModel;
using System;
using Obrotro.Console.Common;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Entity object base. Derived classes can use PropertyBag when storing the value of properties.
    /// </summary>
    public abstract class ObjectWithPropertyBag : INotifyPropertyChanged
    {
        /// <summary>
        /// Every change the bag raises is re-raised from this object under the same property name.
        /// </summary>
        private PropertyBag _propertyBag;

        protected ObjectWithPropertyBag()
        {
            _propertyBag = new PropertyBag();
            _propertyBag.PropertyChanged += PropertyBagPropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Contains all properties for the current object
        /// </summary>
        protected PropertyBag PropertyBag
        {
            get { return _propertyBag; }
        }

        /// <summary>
        /// Creates a copy of the entity
        /// </summary>
        /// <returns>Copy of the entity</returns>
        protected ObjectWithPropertyBag CloneObjectWithPropertyBag()
        {
            // first do a shallow copy
            var newObject = (ObjectWithPropertyBag)MemberwiseClone();

            // remove any event handlers for INotifyPropertyChanged events
            newObject.PropertyChanged = null;

            // make a copy of the propertyBag
            newObject.ClonePropertyBag();

            // The copy has no subscribers and its own bag, so changing either object never raises
            // events on the other.
            return newObject;
        }

        /// <summary>
        /// Indicate that the specified property has changed
        /// </summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            // Get the property name
            string propertyName = ReflectionUtilities.GetPropertyName(property);
            // The name comes from the expression, so renaming a property keeps its notifications
            // in step.
            this.OnPropertyChanged(propertyName);
        }

        private void PropertyBagPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(e.PropertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Skipped when nobody has subscribed.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs on the clone. MemberwiseClone left it sharing the source's bag, which stays wired
        /// to the source.
        /// </summary>
        private void ClonePropertyBag()
        {
            // remove the event handler
            _propertyBag.PropertyChanged -= PropertyBagPropertyChanged;

            PropertyBag tempPropertyBag = _propertyBag;
            _propertyBag = new PropertyBag();

            // duplicate the contents of the PropertyBag for the new object
            _propertyBag.Duplicate(tempPropertyBag);

            // This is subscribed after Duplicate, so filling the new bag raises nothing from the
            // clone.
            _propertyBag.PropertyChanged += PropertyBagPropertyChanged;
        }
    }
}
