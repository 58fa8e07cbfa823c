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
    /// Configures the default behavior of HDX MediaStream for Flash, which is active when no user,
    /// OU, or domain GPOs exist for the HDX MediaStream for Flash settings. This setting can also
    /// override already existing GPO.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class FlashDefaultBehavior : INotifyPropertyChanged
    {
        /// <summary>
        /// State and Value are held in this transactional bag.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new FlashDefaultBehavior configuration.
        /// </summary>
        public FlashDefaultBehavior()
        {
            // The bag is bound to this instance for event senders.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on every prepare before a commit.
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
            // State is not the setting parameter here; Value is.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        /// <summary>
        /// Value
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public FlashBehaviorOption Value
        {
            // The setter accepts any FlashBehaviorOption without a range check.
            get { return _properties.Get<FlashBehaviorOption>("Value"); }
            set { _properties.Set<FlashBehaviorOption>("Value", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Event subscriptions are kept by the bag.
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
            // "Enable" must name a value of EnumFlashBehavior.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\AdobeFlashDelivery\HDXMediaStreamForFlash" },
                    { @"default", @"Enable" },
                    { @"enumerationType", @"EnumFlashBehavior" },
                    { @"EditUI", @"Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                    { @"ExternalName", @"FlashDefaultBehavior" },
                    { @"sv", @"P=XA,6.5;P=XD,5.6" },
                    { @"RelatedSettings", @"HDXFlashUrlCompatibilityList;HDXFlashServerSideContentFetchingWhitelist;HDXFlashBackwardsCompatibility;HDXFlashEnable" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"HDXFlashDefaultBehavior" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                    { @"Template.InternalName", @"HDXFlashDefaultBehavior" },
                   };
        }
    }
}
