using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Obrotro.ConfigMgr.XenAppPolicy.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    /// <summary>
    /// Deadline written in a days.hours:minutes:seconds form, checked by one regular expression
    /// that appears three times.
    /// </summary>
    [SettingDataObject()]
    public sealed class PvsImageUpdateDeadlinePeriod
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
                // Days are optional with up to three digits, hours run from 0 to 23, and seconds
                // are required. For example, 7.00:00:00 and 12:30:05 pass, while 24:00:00 and 1:30
                // fail.
                if (!Regex.IsMatch(value, @"^\s*?(([0-9]?[0-9]?[0-9])\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\s*$"))
                {
                    throw new InvalidOperationException(Resources.PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage);
                }
                _properties.Set<string>("Value", value);
            }
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Initializes a new instance of the PvsImageUpdateDeadlinePeriod class.</summary>
        public PvsImageUpdateDeadlinePeriod()
        {
            // This instance's bag holds State and Value, which are validated together when it
            // raises Preparing.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += 
                (s, e) =>
                {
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
                // Runs only when State is Enabled. The same pattern as in the setter must be kept
                // in both places.
                if( !Regex.IsMatch(Value, @"^\s*?(([0-9]?[0-9]?[0-9])\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\s*$") )
                {
                    throw new InvalidOperationException(Resources.PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage);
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
            // The default means 7 days with zero hours, minutes and seconds, and it matches the
            // pattern.
            metadata.Add("default", @"7.00:00:00");
            // The doubled quotes inside the verbatim string produce the single quotes the
            // expression needs, so the pattern text stays identical to the one in code.
            metadata.Add("ValidationExpression", @"!System.Text.RegularExpressions.Regex.IsMatch(Value, @""^\s*?(([0-9]?[0-9]?[0-9])\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\s*$"")");
            metadata.Add("ValidationMessage", @"Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage");
            // Unlike the other settings, this sv entry has no XD part.
            metadata.Add("sv", "P=XA,6.5,6.5");
            metadata.Add("Template.Parameter.phase", @"$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", @"ConfigMgr\XenApp Agent");
            metadata.Add("Template.Parameter.name", @"PvsImageUpdateDeadlinePeriod");
            metadata.Add("Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", @"PvsImageUpdateDeadlinePeriod");

            return metadata;
        }
    }
}
