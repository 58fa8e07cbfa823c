/*
 * Represents the multimedia acceleration use-default-buffer-size policy setting as one State value
 * in a TransactionalPropertyBag. Construction attaches Validate to the bag's Preparing event,
 * PropertyChanged subscriptions go to the bag, and ReadMetadata lists the same related settings as
 * the default buffer size setting, with a default of "false".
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
    /// Configures the Multimedia Acceleration Use Default Buffer Size setting
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MultimediaAccelerationUseDefaultBufferSize : INotifyPropertyChanged
    {
        /// <summary>
        /// All reads, writes and change handlers go through this single bag.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MultimediaAccelerationUseDefaultBufferSize configuration.
        /// </summary>
        public MultimediaAccelerationUseDefaultBufferSize()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is invoked from the bag's Preparing event rather than by callers, and it
            // holds no checks here.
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
        public State State
        {
            // Uses the State enum, not StateAllowed or StateDefault, and is the only property in
            // this class, so it alone carries SettingParameterAttribute.
            get { return _properties.Get<State>("State"); }
            // Any State value is stored as given.
            set { _properties.Set<State>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are registered with the bag, which also receives this instance.
            add { _properties.AddPropertyChangedHandler(this, value); }
            // Detaching goes to the same bag used when attaching.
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
            // Returns a new case-insensitive dictionary each time. "default" is the string
            // "false", and "RelatedSettings" holds two names separated by a semicolon.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Multimedia" },
                    { @"default", @"false" },
                    { @"UI_EnabledDisabled", @"" },
                    { @"ExternalName", @"MultimediaAccelerationUseDefaultBufferSize" },
                    { @"sv", @"P=XA;P=XD,5.0,5.6" },
                    { @"RelatedSettings", @"EnableRAVE;UseDefaultBufferSize" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.Machine" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"UseDefaultBufferSize" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"UseDefaultBufferSize" },
                   };
        }
    }
}
