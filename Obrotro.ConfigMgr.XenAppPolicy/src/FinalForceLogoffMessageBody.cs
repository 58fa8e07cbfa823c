using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrotro.ConfigMgr.XenAppPolicy.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    /// <summary>
    /// Setting object for the forced logoff message body; the same rule appears in the setter, in
    /// Validate and in the metadata expression.
    /// </summary>
    [SettingDataObject()]
    public sealed class FinalForceLogoffMessageBody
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
                // The limit here is 3072 characters, not 80. Null, empty and whitespace-only
                // values are rejected before the value is stored.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || (value.Length > 3072))
                {
                    throw new InvalidOperationException(Resources.FinalForceLogoffMessageBodyInvalid_ValidationMessage);
                }
                _properties.Set<string>("Value", value);
            }
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Initializes a new instance of the FinalForceLogoffMessageBody class.</summary>
        public FinalForceLogoffMessageBody()
        {
            // Each instance owns its own bag, so the State and Value of one setting object are
            // never shared with another.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += 
                (s, e) =>
                {
                    // Validation during Preparing catches values that reached the bag without
                    // passing through the Value setter.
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
                // The check applies only when State is Enabled; in any other state an invalid or
                // null Value does not throw.
                if( (String.IsNullOrEmpty(Value) || 
                    String.IsNullOrEmpty(Value.Trim()) || 
                    (Value.Length > 3072)) )
                {
                    throw new InvalidOperationException(Resources.FinalForceLogoffMessageBodyInvalid_ValidationMessage);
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
            metadata.Add("default", @"The system is currently going offline for maintenance");
            // The expression is true for an invalid value, and the limit of 3072 must match the
            // one used in the setter.
            metadata.Add("ValidationExpression", @"String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 3072)");
            metadata.Add("ValidationMessage", @"Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.FinalForceLogoffMessageBodyInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,B;");
            metadata.Add("Template.Parameter.phase", @"$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", @"ConfigMgr\XenApp Agent");
            metadata.Add("Template.Parameter.name", @"FinalForceLogoffMessageBody");
            metadata.Add("Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", @"FinalForceLogoffMessageBody");

            return metadata;
        }
    }
}
