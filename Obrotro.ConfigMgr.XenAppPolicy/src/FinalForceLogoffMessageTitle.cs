using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrotro.ConfigMgr.XenAppPolicy.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    /// <summary>
    /// Setting object for the forced logoff message title; the setter and Validate apply the same
    /// rule, and ReadMetadata repeats it as text, so all three must change together.
    /// </summary>
    [SettingDataObject()]
    public sealed class FinalForceLogoffMessageTitle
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
                // Rejects null, empty, whitespace-only, and more than 80 characters; Trim is
                // reached only after IsNullOrEmpty has ruled out null.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || (value.Length > 80))
                {
                    throw new InvalidOperationException(Resources.FinalForceLogoffMessageTitleInvalid_ValidationMessage);
                }
                _properties.Set<string>("Value", value);
            }
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Initializes a new instance of the FinalForceLogoffMessageTitle class.</summary>
        public FinalForceLogoffMessageTitle()
        {
            // The bag is passed this so that property change notifications report this object as
            // their sender.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += 
                (s, e) =>
                {
                    // Validate runs whenever the bag raises Preparing, so a State or Value that
                    // the setter never checked is still rejected there.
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
                // Checked only when State is Enabled, so an unconfigured or disabled setting may
                // keep any Value, including null.
                if( (String.IsNullOrEmpty(Value) || 
                    String.IsNullOrEmpty(Value.Trim()) || 
                    (Value.Length > 80)) )
                {
                    throw new InvalidOperationException(Resources.FinalForceLogoffMessageTitleInvalid_ValidationMessage);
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
            // The default title is 26 characters long, within the 80 character limit.
            metadata.Add("default", @"Notification From IT Staff");
            // This expression is true for an invalid value, so it must stay the same as the checks
            // in the setter and in Validate.
            metadata.Add("ValidationExpression", @"String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 80)");
            metadata.Add("ValidationMessage", @"Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.FinalForceLogoffMessageTitleInvalid_ValidationMessage");
            // The object carries its own sv entry, and that entry must be kept in step with this
            // setting's use.
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,B;");
            metadata.Add("Template.Parameter.phase", @"$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", @"ConfigMgr\XenApp Agent");
            metadata.Add("Template.Parameter.name", @"FinalForceLogoffMessageTitle");
            metadata.Add("Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", @"FinalForceLogoffMessageTitle");

            return metadata;
        }
    }
}
