namespace Obrotro.ICA.EUEMPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;
    
    /// <summary>
    /// Data class for policy setting Ica Round Trip Calculation When Idle.  This policy setting determines whehter
    /// to calculate Ica round trip data when a connection becomes idle. By default, when this policy is enabled,
    /// Ica round trip calculation for an idle connection will occur when a user becomes idle, and at every 15 seconds
    /// after that. When the user leaves idle state, the original calculation interval setting will be in effect.
    /// </summary>
    [SettingDataObjectAttribute]
    public sealed class IcaRoundTripCalculationWhenIdle : INotifyPropertyChanged
    {
        /// <summary>
        /// Underlying storage for this class.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="IcaRoundTripCalculationWhenIdle"/> class.
        /// </summary>
        public IcaRoundTripCalculationWhenIdle()
        {
            // The bag is given this instance as owner and is set before any subscriber or property
            // access can use it.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs as the bag prepares; it is empty, so every State value is accepted.
            _properties.Preparing += (s, e) => Validate();
        }
    
        /// <summary>
        /// Occurs when a property changes value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Subscribers go to the bag, which raises the event for values it stores.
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
                // State here is the plain enum with Disabled, unlike the interval setting's
                // StateDefault.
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
            // Keys compare without regard to case. The default of false leaves idle calculation
            // off unless this setting is enabled.
            return new Dictionary<string,string>(StringComparer.OrdinalIgnoreCase) 
            { 
                { "ObrotroCategory", @"ICA\EndUserMonitoring" }, 
                { "default", "false" }, 
                { "UI_EnabledDisabled", string.Empty }, 
                { "ExternalName", "IcaRoundTripCalculationWhenIdle" }, 
                { "sv", @"P=XA;P=XD,*,*,B;" }, 
                { "Template.Parameter.phase", @"$t:Phase.Machine" }, 
                { "Template.Parameter.path", "EndUserMonitoring" }, 
                { "Template.Parameter.name", "IcaRoundTripCheckWhenIdle" }, 
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }, 
                { "Template.InternalName", "IcaRoundTripCheckWhenIdle" }, 
             };
        }
    }
}
