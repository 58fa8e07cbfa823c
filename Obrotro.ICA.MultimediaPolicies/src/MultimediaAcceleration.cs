/*
 * Represents the multimedia acceleration policy setting as one StateAllowed value kept in a
 * TransactionalPropertyBag. The constructor hooks Validate to the bag's Preparing event, the
 * PropertyChanged event forwards subscriptions to the bag, and ReadMetadata returns the
 * descriptive pairs, including a machine-phase template parameter, used for loading and saving.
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
    /// Configures the Multimedia Acceleration setting.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MultimediaAcceleration : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly, so the bag that receives State and its change handlers stays the same for the
        /// object's whole life.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MultimediaAcceleration configuration.
        /// </summary>
        public MultimediaAcceleration()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validation is driven by the bag: Validate runs on each Preparing event, though it
            // performs no checks here.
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
            // The value is stored under the key "State", and the setter uses the same string.
            get { return _properties.Get<StateAllowed>("State"); }
            // Any StateAllowed value is passed to the bag without a check in this class.
            set { _properties.Set<StateAllowed>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            // Removal must go to the same bag that received the handler in add.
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
            // Each call yields a new case-insensitive dictionary; "RelatedSettings" names two
            // other settings separated by a semicolon.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Multimedia" },
                    { @"default", @"true" },
                    { @"ExternalName", @"MultimediaAcceleration" },
                    { @"sv", @"P=XA;P=XD,*,*,B;" },
                    { @"RelatedSettings", @"UseDefaultBufferSize;RAVEBufferSize" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.Machine" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"EnableRAVE" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"EnableRAVE" },
                   };
        }
    }
}
