using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.MultimediaPolicies.Properties;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// Use this setting to define the URL of the error object (Error.swf file).
    /// When the Error.swf file is downloaded for verification, the Adobe Flash player does not
    /// have access to the plug-in or any related settings (such as thresholds and the server
    /// whitelist). Therefore, if the preliminary test fails and the load management setting instead
    /// applies its effects to each connection or server, each user will see the message that some
    /// applications cannot be correctly optimized.
    /// If this setting is not configured, the default Error.swf file is used.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class HDXFlashLoadManagementErrorSwf : INotifyPropertyChanged
    {
        /// <summary>
        /// State and Value share this bag, so a URL change and a state change commit together.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new HDXFlashLoadManagementErrorSwf configuration.
        /// </summary>
        public HDXFlashLoadManagementErrorSwf()
        {
            // The bag reports this instance as the sender of its events.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on prepare, so an enabled setting with a bad URL blocks the save even
            // if Value was never set through the setter.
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
            // State decides whether Validate checks the URL at all; it is checked only when State
            // is Enabled.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        /// <summary>
        /// Value
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public String Value
        {
            // Before the setter runs, this returns the bag's default string, which Validate checks
            // when State is Enabled.
            get { return _properties.Get<String>("Value"); }
            set 
            { 
                if (Regex.IsMatch(value,@"^\w+:/+") == false)
                {
                    // The value is rejected before it is stored, so the previous URL remains.
                    throw new InvalidOperationException(Resources.HDXFlashLoadManagementErrorSwf_ValidationMessage);
                }
                _properties.Set<String>("Value", value); 
            }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The bag raises events for both State and Value.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Runs schema validation. Should be called just prior to save/submit.
        /// </summary>
        public void Validate()
        {
            // The URL check is repeated here because Value can be set in the bag without going
            // through the setter; when State is not Enabled, any URL is allowed.
            if (State == StateDefault.Enabled && Regex.IsMatch(Value,@"^\w+:/+") == false)
            {
                throw new InvalidOperationException(Resources.HDXFlashLoadManagementErrorSwf_ValidationMessage);
            }
        }

        /// <summary>
        /// Gets metadata name/values that are required for loading and saving this data object.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> ReadMetadata()
        {
            // ValidationExpression holds the same pattern as the setter and Validate; all three
            // must change together.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\AdobeFlashDelivery\HDXMediaStreamForFlash" },
                    { @"default", @"http://domainName.tld/samplePath/error.swf" },
                    { @"ValidationExpression", @"!System.Text.RegularExpressions.Regex.IsMatch(Value, @""^\w+:/+"")" },
                    { @"ValidationMessage", @"Obrotro.ICA.MultimediaPolicies.Properties.Resources.HDXFlashLoadManagementErrorSwf_ValidationMessage" },
                    { @"EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                    { @"RelatedSettings", @"HDXFlashLoadManagement" },
                    { @"sv", @"P=XD,7.6,*,B;" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.User" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"HDXFlashLoadManagementErrorSwf" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                    { @"Template.InternalName", @"HDXFlashLoadManagementErrorSwf" },
                   };
        }
    }
}
