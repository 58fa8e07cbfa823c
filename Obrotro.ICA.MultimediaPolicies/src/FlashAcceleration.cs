/*
 * Represents the browser multimedia optimization policy setting as a single State value stored in
 * a TransactionalPropertyBag under the key "State". Construction attaches Validate to the bag's
 * Preparing event, PropertyChanged subscriptions are handed to the bag, and ReadMetadata supplies
 * the category, a second category-style path, the default and the template details used when
 * loading and saving.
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
    /// Enables, disables, or prohibits optimization of multimedia content received from the browser.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class FlashAcceleration : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for State and for change handlers; it is assigned only in the constructor.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new FlashAcceleration configuration.
        /// </summary>
        public FlashAcceleration()
        {
            _properties = new TransactionalPropertyBag(this);
            // The handler is attached after the bag exists. It runs Validate each time the bag
            // raises Preparing, and Validate has no checks here.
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
            // State is the only property here and carries SettingParameterAttribute; its value is
            // read through the bag by key rather than from a field.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set<State>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribing forwards the handler to the bag together with this instance.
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
            // Returns a fresh case-insensitive dictionary on each call. "LegacyName0" holds a
            // second path beside "ObrotroCategory", and "default" is the string "true", not a
            // State value.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\AdobeFlashDelivery\HDXMediaStreamForFlash" },
                    { @"LegacyName0", @"ICA\Multimedia\HDXMediaStreamForFlash\FlashAcceleration" },
                    { @"default", @"true" },
                    { @"UI_EnabledDisabled", @"" },
                    { @"ExternalName", @"FlashAcceleration" },
                    { @"sv", @"P=XA,6.0,6.0;P=XD,5.0,5.0" },
                    { @"RelatedSettings", @"HDXFlashUrlCompatibilityList;HDXFlashServerSideContentFetchingWhitelist" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"HDXFlashEnable" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"HDXFlashEnable" },
                   };
        }
    }
}
