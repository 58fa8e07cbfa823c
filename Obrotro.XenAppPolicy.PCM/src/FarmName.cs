/*
 * Holds the farm-name policy setting: a StateDefault State and a string Value, both kept in a
 * TransactionalPropertyBag that also manages PropertyChanged subscriptions. Value is checked as
 * soon as it is assigned. Validate repeats the check only when State is Enabled, and runs each
 * time the bag raises Preparing. ReadMetadata builds a fresh dictionary describing the setting's
 * category, editor, default, validation text and template parameters.
 */
#pragma warning disable 1591

namespace Obrotro.XenAppPolicy.PCM
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.Reflection;
    using global::Obrotro.GroupPolicy.Utilities;
    using global::Obrotro.GroupPolicy.Utilities.Transactions;
    using global::Obrotro.XenAppPolicy.PCM.Properties;
    
    /// <summary>
    /// This policy specifies the name of the farm the Obrotro XenApp Server
    /// is hosting.  It is used for power and policy management in
    /// multi-farm environments where the farms are in the same
    /// organizational unit.​
    /// 
    /// </summary>
    [SettingDataObject]
    public sealed class FarmName : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        public FarmName()
        {
            _properties = new TransactionalPropertyBag(this);
            // Runs Validate on each Preparing event, so the State and Value pair is checked there
            // as well as in the setter.
            _properties.Preparing += (s, e) => Validate();
        }
        
        /// <summary>
        ///  Determines whether the policy setting is enabled, disabled, or
        /// not configured.
        /// </summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        
        /// <summary>
        ///  Default: 
        /// </summary>
        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Example: "Farm 1" is stored. "   " fails the Trim test, "East/West" fails on
                // '/', and an 81-character name fails the length test. Each of these throws before
                // Set, so the stored value is left as it was.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value.Trim()) || value.Length > 80 || value.IndexOfAny(new[] { '\\', '/', '<', '>', '\'', '"', '`', '|', '=' }) >= 0) throw new InvalidOperationException(Obrotro.XenAppPolicy.PCM.Properties.Resources.FarmNameInvalid_ValidationMessage);
                _properties.Set("Value", value);
            }
        }
        
        /// <summary>
        /// Subscriptions are handed to the bag together with this instance.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        
        public void Validate()
        {
            // NotConfigured and UseDefault skip the check, so whatever Value holds passes unless
            // State is Enabled.
            if (State != StateDefault.Enabled) return;
            if (string.IsNullOrEmpty(Value) || string.IsNullOrEmpty(Value.Trim()) || Value.Length > 80 || Value.IndexOfAny(new[] { '\\', '/', '<', '>', '\'', '"', '`', '|', '=' }) >= 0) throw new InvalidOperationException(Obrotro.XenAppPolicy.PCM.Properties.Resources.FarmNameInvalid_ValidationMessage);
        }
        
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are compared without regard to case, so two keys differing only in case would
            // make Add throw ArgumentException.
            var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            
            metadata.Add("ObrotroCategory", "PowerAndCapacityManagement");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("default", "");
            // The expression is true for an invalid value and mirrors the setter's test.
            // Backslashes and quotes are escaped so the text reads as C# character literals.
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 80) || Value.IndexOfAny(new []{ '\\\\', '/', '<', '>', '\\'', '\"', '`', '|', '='}) >= 0");
            // Stores the resource's full name as text, not the message itself.
            metadata.Add("ValidationMessage", "Obrotro.XenAppPolicy.PCM.Properties.Resources.FarmNameInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5");
            metadata.Add("RelatedSettings", "WorkloadName");
            
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "XenAppPCM");
            metadata.Add("Template.Parameter.name", "FarmName");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "FarmName");
            
            return metadata;
        }
    }
}

#pragma warning restore 1591
