namespace Obrotro.ICA.EUEMPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;
    
    /// <summary>
    /// Data class for policy setting Ica Round Trip Calculation.  This policy setting determines whether
    /// Round Trip calculateion data are to be calculated for ICA connections. When enabled, the Virtual Channel
    /// Module in which's policy processing settings are loaded will start to calculate Ica round trip data.
    /// </summary>
    [SettingDataObjectAttribute]
    public sealed class IcaRoundTripCalculation : INotifyPropertyChanged
    {
        /// <summary>
        /// Underlying storage for this class.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="IcaRoundTripCalculation"/> class.
        /// </summary>
        public IcaRoundTripCalculation()
        {
            // The bag is created with this instance as owner, so it must exist before any handler
            // is attached or any property is read or written.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs each time the bag prepares to commit; it is empty here, so preparing
            // never rejects this setting.
            _properties.Preparing += (s, e) => Validate();
        }
    
        /// <summary>
        /// Occurs when a property changes value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Handlers live in the bag, not in a field here, so change notifications come from
                // the bag for values it stores.
                _properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                _properties.RemovePropertyChangedHandler(this, value);
            }
        }
    
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        [SettingParameterAttribute]
        public State State
        {
            get
            {
                // The key must match the property name exactly, or change notifications and stored
                // values go to a different entry.
                return _properties.Get<State>("State");
            }
            set
            {
                _properties.Set<State>("State", value);
            }
        }
    
        /// <summary>
        /// Causes the entire settings to validate themselves.
        /// </summary>
        public void Validate()
        {
        }
        
        /// <summary>
        /// Returns metadata all policy setting metadata in this file.  This is 
        /// added by the Schema builder.
        /// </summary>
        /// <returns>A static dictionary of metadata.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are matched without regard to case, so adding a key that differs from an
            // existing one only by case throws on construction.
            return new Dictionary<string,string>(StringComparer.OrdinalIgnoreCase) 
            { 
                { "ObrotroCategory", @"ICA\EndUserMonitoring" }, 
                { "default", "true" }, 
                { "UI_EnabledDisabled", string.Empty }, 
                { "ExternalName", "IcaRoundTripCalculation" }, 
                { "sv", @"P=XA;P=XD,*,*,B;" }, 
                { "Template.Parameter.phase", @"$t:Phase.Machine" }, 
                { "Template.Parameter.path", "EndUserMonitoring" }, 
                { "Template.Parameter.name", "IcaRoundTripCheckEnabled" }, 
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }, 
                { "Template.InternalName", "IcaRoundTripCheckEnabled" }, 
             };
        }
    }
}
