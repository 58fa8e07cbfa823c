/*
 * Holds the workload-name policy setting in the same shape as FarmName: a StateDefault State and a
 * string Value stored in a TransactionalPropertyBag. Assigning Value rejects null, blank and
 * overlong text at once. Validate repeats that test only while State is Enabled and is attached to
 * the bag's Preparing event. Unlike the farm name, no characters are banned. ReadMetadata gives
 * the editor, default and validation details, and links back to FarmName as a related setting.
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
    /// This policy specifies the name of the workload the Obrotro XenApp
    /// Server is hosting.  This name must be used when configuring
    /// workload-based placement for a XenApp server. ​
    /// 
    /// </summary>
    [SettingDataObject]
    public sealed class WorkloadName : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        public WorkloadName()
        {
            _properties = new TransactionalPropertyBag(this);
            // Hooks Validate to Preparing so an Enabled setting with a bad Value is caught there
            // too, not only on assignment.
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
        ///  Default: Unassigned
        /// </summary>
        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Example: "Web Apps" and "A/B" are accepted, because only emptiness,
                // whitespace-only text and more than 80 characters are rejected. "" and "  " throw
                // before anything is stored.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value.Trim()) || value.Length > 80) throw new InvalidOperationException(Obrotro.XenAppPolicy.PCM.Properties.Resources.WorkloadNameInvalid_ValidationMessage);
                _properties.Set("Value", value);
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        
        public void Validate()
        {
            // Only Enabled is checked; under UseDefault or NotConfigured any stored Value passes.
            if (State != StateDefault.Enabled) return;
            if (string.IsNullOrEmpty(Value) || string.IsNullOrEmpty(Value.Trim()) || Value.Length > 80) throw new InvalidOperationException(Obrotro.XenAppPolicy.PCM.Properties.Resources.WorkloadNameInvalid_ValidationMessage);
        }
        
        public static Dictionary<string, string> ReadMetadata()
        {
            var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            
            metadata.Add("ObrotroCategory", "PowerAndCapacityManagement");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // The default here is the word Unassigned, while FarmName's default is empty.
            metadata.Add("default", "Unassigned");
            // The same three tests as the setter, written as text; true means the value is
            // invalid.
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 80)");
            metadata.Add("ValidationMessage", "Obrotro.XenAppPolicy.PCM.Properties.Resources.WorkloadNameInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5");
            // Points to FarmName, which names WorkloadName in turn.
            metadata.Add("RelatedSettings", "FarmName");
            
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "XenAppPCM");
            metadata.Add("Template.Parameter.name", "WorkloadName");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "WorkloadName");
            
            return metadata;
        }
    }
}

#pragma warning restore 1591
