/*
 * Represents the audio quality policy setting as a StateDefault state plus an AudioQualityOption
 * value, both kept in one TransactionalPropertyBag under the keys "State" and "Value". The
 * constructor wires the bag's Preparing event to Validate, change subscriptions are forwarded to
 * the same bag, and the static ReadMetadata describes the setting for loading and saving.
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
    /// Configures the audio quality.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class AudioQuality : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds every property and change subscription of this object; it is readonly and created
        /// once, so all accessors share one instance.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new AudioQuality configuration.
        /// </summary>
        public AudioQuality()
        {
            _properties = new TransactionalPropertyBag(this);
            // Runs Validate whenever the bag raises Preparing, so callers need not call it
            // themselves; Validate holds no checks here, so nothing is rejected at that point.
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
            // Getter and setter must use the same key string, or reads and writes would reach
            // different entries.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        /// <summary>
        /// Value
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public AudioQualityOption Value
        {
            get { return _properties.Get<AudioQualityOption>("Value"); }
            // No range check is made, so any AudioQualityOption value, including an integer cast
            // to it, reaches the bag.
            set { _properties.Set<AudioQualityOption>("Value", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers live in the bag, not in a field of this class, and this instance is passed
            // along with each one.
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
            // Builds a new dictionary on each call, so changes made by one caller do not reach the
            // next. Keys compare with OrdinalIgnoreCase, so "DEFAULT" finds the "default" entry.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Audio" },
                    { @"default", @"High" },
                    { @"enumerationType", @"EnumSoundQuality" },
                    { @"EditUI", @"Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                    { @"ExternalName", @"AudioQuality" },
                    { @"sv", @"P=XA;P=XD,*,*,B;" },
                    { @"RelatedSettings", @"LimitAudioBw;LimitAudioBwPercent" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"SoundQuality" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                    { @"Template.InternalName", @"SoundQuality" },
                   };
        }
    }
}
