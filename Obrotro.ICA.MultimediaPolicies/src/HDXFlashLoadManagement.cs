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
    /// Controls how the HDX MediaStream for Flash load management checks for Adobe Flash helper settings
    /// on servers running XenApp 6.0 or later. Set the check to occur once at a specific server load;
    /// disable the check; or use the Error.swf file to determine whether a check will take place for
    /// each connection or server.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class HDXFlashLoadManagement : INotifyPropertyChanged
    {
        /// <summary>
        /// State and Value are stored together in this bag and commit as one.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new HDXFlashLoadManagement configuration.
        /// </summary>
        public HDXFlashLoadManagement()
        {
            // The bag is tied to this instance so that event senders are correct.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on prepare; it is empty, so no combination of State and Value is
            // rejected here.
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
            // This State is not marked as the setting parameter; only Value carries
            // SettingParameterAttribute.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        /// <summary>
        /// Value
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public EnumHDXFlashLoadManagement Value
        {
            // Any EnumHDXFlashLoadManagement value is accepted; the setter does no range check.
            get { return _properties.Get<EnumHDXFlashLoadManagement>("Value"); }
            set { _properties.Set<EnumHDXFlashLoadManagement>("Value", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The handler list belongs to the bag.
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
            // The default "Unconfigured" must be a name in EnumHDXFlashLoadManagement, because it
            // is looked up by that name.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\AdobeFlashDelivery\HDXMediaStreamForFlash" },
                    { @"default", @"Unconfigured" },
                    { @"enumerationType", @"EnumHDXFlashLoadManagement" },
                    { @"EditUI", @"Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                    { @"sv", @"P=XD,7.6,*,B;" },
                    { @"RelatedSettings", @"HDXFlashLoadManagementErrorSwf" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"HDXFlashLoadManagement" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                    { @"Template.InternalName", @"HDXFlashLoadManagement" },
                   };
        }
    }
}
