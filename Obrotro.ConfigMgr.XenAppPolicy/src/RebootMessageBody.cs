using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrotro.ConfigMgr.XenAppPolicy.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    /// <summary>
    /// Setting object for the reboot message body. Its rules match FinalForceLogoffMessageBody but
    /// it reports errors with its own resource message.
    /// </summary>
    [SettingDataObject()]
    public sealed class RebootMessageBody
        : INotifyPropertyChanged
    {    
          /// <summary>Value of the State setting when the state is unconfigured.</summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); } 
        }
        /// <summary>Value of the Value setting.</summary>
        [SettingParameter()]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Accepts 1 to 3072 characters that contain at least one character other than
                // whitespace; anything else throws and leaves the stored value unchanged.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || (value.Length > 3072))
                {
                    throw new InvalidOperationException(Resources.RebootMessageBodyInvalid_ValidationMessage);
                }
                _properties.Set<string>("Value", value);
            }
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Initializes a new instance of the RebootMessageBody class.</summary>
        public RebootMessageBody()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += 
                (s, e) =>
                {
                    // Validate runs again before commit, so a State that was changed to Enabled
                    // later is checked against the stored Value.
                    Validate();
                };
        }

        /// <summary>PropertyChanged event. Subscribe to receive notifications when a value in the object changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Program code that invokes this method will be notified of parsing errors and other
        /// issues with particular setting property values when the method is invoked.
        /// This method must be explicitly invoked; it is not invoked automatically once program
        /// code accesses a setting property value.
        /// </summary>
        public void Validate()
        {
            // Run per-property validation (e.g. value ranges)
            if (State == StateDefault.Enabled)
            {
                // Only an Enabled state enforces the rule, so a setting in any other state passes
                // whatever its Value.
                if( (String.IsNullOrEmpty(Value) || 
                    String.IsNullOrEmpty(Value.Trim()) || 
                    (Value.Length > 3072)) )
                {
                    throw new InvalidOperationException(Resources.RebootMessageBodyInvalid_ValidationMessage);
                }
            }
        }

        /// <summary>Reads object metadata from an instance of the setting data object.
        /// This method is required to support Policy Mangement integration.</summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Add metadata to instance
            Dictionary<string, string> metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            metadata.Add("ObrotroCategory", @"ConfigMgr");

            metadata.Add("EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // The default text is the same as for the forced logoff body.
            metadata.Add("default", @"The system is currently going offline for maintenance");
            // This expression is the textual form of the check above, and both copies must stay
            // identical.
            metadata.Add("ValidationExpression", @"String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 3072)");
            metadata.Add("ValidationMessage", @"Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.RebootMessageBodyInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,B;");
            metadata.Add("Template.Parameter.phase", @"$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", @"ConfigMgr\XenApp Agent");
            metadata.Add("Template.Parameter.name", @"RebootMessageBody");
            metadata.Add("Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", @"RebootMessageBody");

            return metadata;
        }
    }
}
