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
    /// Use this setting to control the routing of audio data from the user device to the virtual desktop.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MicrophoneRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Property values and change events go through this bag so that an edit can be committed
        /// or rolled back as a unit.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MicrophoneRedirection configuration.
        /// </summary>
        public MicrophoneRedirection()
        {
            // The bag is bound to this instance so that the events it raises carry this object as
            // the sender.
            _properties = new TransactionalPropertyBag(this);
            // Validate is hooked to Preparing so that every commit checks the object first; it is
            // currently empty.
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
            // The key string must stay equal to the property name, because listeners match on it.
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set<StateAllowed>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions are routed to the bag so that they follow its transactional change
            // tracking.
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
            // The lookup ignores case, so the metadata keys must be unique regardless of case.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Audio" },
                    { @"default", @"true" },
                    { @"ExternalName", @"MicrophoneRedirection" },
                    { @"sv", @"P=XA;P=XD,*,*,B;" },
                    { @"RelatedSettings", @"LimitAudioBw;LimitAudioBwPercent" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"AllowMicrophoneRedir" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"AllowMicrophoneRedir" },
                   };
        }
    }
}
