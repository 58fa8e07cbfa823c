namespace Obrotro.ICA.EUEMPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;
    
    /// <summary>
    /// Data class for policy setting Ica Round Trip Calculation Interval.  This policy setting determines
    /// how often Ica round trip data are to be calculated for ICA connections. When calculation starts,
    /// Ica round trip data for all existing ICA connections will be calculated at the interval set in this policy.
    /// This setting could be overrided if Round Trip Calculation When Idle is enabled.
    /// </summary>
    [SettingDataObjectAttribute]
    public sealed class IcaRoundTripCalculationInterval : INotifyPropertyChanged
    {
        /// <summary>
        /// Underlying storage for this class.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="IcaRoundTripCalculationInterval"/> class.
        /// </summary>
        public IcaRoundTripCalculationInterval()
        {
            // The bag takes this instance as owner and must be set before the event accessors or
            // properties are used.
            _properties = new TransactionalPropertyBag(this);
            // Validate is called when the bag prepares; it checks nothing, so range checks happen
            // only in the Value setter.
            _properties.Preparing += (s, e) => Validate();
        }
    
        /// <summary>
        /// Occurs when a property changes value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Subscribers are held by the bag, which raises PropertyChanged for the values it
                // stores.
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
        public StateDefault State
        {
            get
            {
                // State uses StateDefault, which has UseDefault in place of Disabled, so this
                // interval can be reset but not switched off.
                return _properties.Get<StateDefault>("State");
            }
            set
            {
                _properties.Set<StateDefault>("State", value);
            }
        }
    
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [SettingParameterAttribute]
        public int Value
        {
            get
            {
                // An unset value reads as whatever the bag returns for a missing int, which need
                // not be the metadata default of 15.
                return _properties.Get<int>("Value");
            }
            set
            {
                // Both ends are inclusive: 1 and 3600 are stored, while 0 and 3601 throw, and the
                // stored value is then left unchanged.
                if (value >= 1 && value <= 3600)
                {
                    _properties.Set<int>("Value", value);
                } 
                else 
                {
                    // The message comes from the resource class at the current culture; keep its
                    // text in line with ValidationMin and ValidationMax.
                    throw new InvalidOperationException(Obrotro.ICA.EUEMPolicies.Properties.Resources.IcaRoundTripCheckPeriod_ValidationMessage);
                }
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
            // Keys are compared without regard to case; the default of 15 lies inside the 1 to
            // 3600 range it must stay within.
            return new Dictionary<string,string>(StringComparer.OrdinalIgnoreCase) 
            { 
                { "ObrotroCategory", @"ICA\EndUserMonitoring" }, 
                { "default", "15" }, 
                { "ValidationMin", "1" }, 
                { "ValidationMax", "3600" }, 
                { "ValidationMessage", @"Obrotro.ICA.EUEMPolicies.Properties.Resources.IcaRoundTripCheckPeriod_ValidationMessage" }, 
                { "ExternalName", "IcaRoundTripCalculationInterval" }, 
                { "sv", @"P=XA;P=XD,*,*,B;" }, 
                { "Template.Parameter.phase", @"$t:Phase.Machine" }, 
                { "Template.Parameter.path", "EndUserMonitoring" }, 
                { "Template.Parameter.name", "IcaRoundTripCheckPeriod" }, 
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }, 
                { "Template.InternalName", "IcaRoundTripCheckPeriod" }, 
             };
        }
    }
}
