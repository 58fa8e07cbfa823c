/*
 * Represents the multimedia acceleration CSF policy setting as a single StateAllowed value held in
 * a TransactionalPropertyBag. The constructor connects the bag's Preparing event to Validate,
 * change subscriptions pass straight to the bag, and the static ReadMetadata returns the pairs
 * that describe the setting, with a machine-phase template parameter and no related settings
 * listed.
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
    /// Configures the Multimedia Acceleration Enable CSF settings.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MultimediaAccelerationEnableCSF : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly store for State and for PropertyChanged handlers.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MultimediaAccelerationEnableCSF configuration.
        /// </summary>
        public MultimediaAccelerationEnableCSF()
        {
            _properties = new TransactionalPropertyBag(this);
            // Subscribes after the bag is assigned. Validate then runs on every Preparing event,
            // but it has no checks in this class.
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
        [SettingParameterAttribute()]
        public StateAllowed State
        {
            // The key "State" is shared by getter and setter; changing one without the other would
            // split the stored value.
            get { return _properties.Get<StateAllowed>("State"); }
            // No check is made on the value before it is stored.
            set { _properties.Set<StateAllowed>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Add and remove both pass this instance to the bag along with the handler.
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
            // Returns a new dictionary on each call, with OrdinalIgnoreCase keys, so a lookup of
            // "externalname" matches "ExternalName".
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Multimedia" },
                    { @"default", @"true" },
                    { @"ExternalName", @"MultimediaAccelerationEnableCSF" },
                    { @"sv", @"P=XD,7.0,*,B;" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.Machine" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"EnableCSF" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"EnableCSF" },
                   };
        }
    }
}
