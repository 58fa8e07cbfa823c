/*
 * Represents the multimedia acceleration default buffer size setting as a StateDefault state and
 * an int value, both stored in a TransactionalPropertyBag. The Value setter rejects numbers
 * outside 1 to 10 before they reach the bag, Validate is attached to the bag's Preparing event,
 * and ReadMetadata repeats the same bounds as ValidationMin and ValidationMax alongside a default
 * of 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.MultimediaPolicies.Properties;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// Configures the Multimedia Acceleration Default Buffer Size
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MultimediaAccelerationDefaultBufferSize : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared store for State, Value and change handlers, created once in the constructor.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MultimediaAccelerationDefaultBufferSize configuration.
        /// </summary>
        public MultimediaAccelerationDefaultBufferSize()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag raises Preparing, but it has no checks, so the range
            // rule is enforced only in the Value setter.
            _properties.Preparing +=
                (s, e) =>
                {
                    Validate();
                };
        }

        /// <summary>
        /// State
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        /// <summary>
        /// Value
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public int Value
        {
            // Reads the stored int by key; the setter's range check applies only to writes through
            // this property.
            get { return _properties.Get<int>("Value"); }
            set 
            { 
                // Accepts 1 through 10 inclusive: 1, 5 and 10 pass, while 0, 11 or any negative
                // number fail. The check does not depend on State.
                if ((value >= 1 && value <= 10) == false)
                {
                    // Throwing before the Set call leaves the previously stored value in the bag
                    // unchanged.
                    throw new InvalidOperationException(Resources.RAVEBufferSize_ValidationMessage);
                }
                // Reached only for values in range, so this setter never passes an out-of-range
                // buffer size to the bag.
                _properties.Set<int>("Value", value); 
            }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Runs schema validation. Should be called just prior to save/submit.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Gets metadata name/values that are required for loading and saving this data object.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> ReadMetadata()
        {
            // ValidationMin and ValidationMax here must stay equal to the bounds in the Value
            // setter, and the default "5" lies inside them. Keys compare case-insensitively.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Multimedia" },
                    { @"default", @"5" },
                    { @"ValidationMin", @"1" },
                    { @"ValidationMax", @"10" },
                    { @"ValidationMessage", @"Obrotro.ICA.MultimediaPolicies.Properties.Resources.RAVEBufferSize_ValidationMessage" },
                    { @"ExternalName", @"MultimediaAccelerationDefaultBufferSize" },
                    { @"sv", @"P=XA;P=XD,5.0,5.6" },
                    { @"RelatedSettings", @"EnableRAVE;UseDefaultBufferSize" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.Machine" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"RAVEBufferSize" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                    { @"Template.InternalName", @"RAVEBufferSize" },
                   };
        }
    }
}
