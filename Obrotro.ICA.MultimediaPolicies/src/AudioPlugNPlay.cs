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
    /// Use this setting to control plug and play capability for USB audio for a HDX audio (RealTime) session.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class AudioPlugNPlay : INotifyPropertyChanged
    {
        /// <summary>
        /// All setting values are held in this transactional bag; the class keeps no other state.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new AudioPlugNPlay configuration.
        /// </summary>
        public AudioPlugNPlay()
        {
            // The bag needs this instance so it can raise PropertyChanged with the right sender.
            _properties = new TransactionalPropertyBag(this);
            // Validation is attached to Preparing so that it runs before any commit of this
            // setting.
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
            // "State" is the bag key and the notified property name; keep it in step with the
            // property.
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set<StateAllowed>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Adding and removing go through the bag, which owns the handler list.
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
            // Keys ignore case, so a key added that differs only in case from an existing one
            // throws when this dictionary is built.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Audio" },
                    { @"default", @"true" },
                    { @"ExternalName", @"AudioPlugNPlay" },
                    { @"sv", @"P=XA;P=XD,7.0,*,M;" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"EnableAudioPlugNPlay" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"EnableAudioPlugNPlay" },
                   };
        }
    }
}
