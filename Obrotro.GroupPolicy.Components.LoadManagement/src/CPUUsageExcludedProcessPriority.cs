using System.ComponentModel;
using Obrotro.GroupPolicy.Components.LoadManagement.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Components.LoadManagement
{
    /// <summary>
    /// A data class which represents a setting.
    /// </summary>
    [SettingDataObject]
    public sealed class CPUUsageExcludedProcessPriority : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the CPUUsageExcludedProcessPriority setting.
        /// </summary>
        public CPUUsageExcludedProcessPriority()
        {
        	// The bag has to exist before Preparing can be subscribed. Validate here has an empty
        	// body, so preparing never throws from this class.
        	_properties = new TransactionalPropertyBag(this);

            // subscribe to the Preparing event for validation
            _properties.Preparing += (s, e) => Validate();
        }
    	
        /// <summary>Gets or sets the state of the setting.</summary>
        /// <value>The <see cref="StateDefault"/>.</value>
        public StateDefault State
        {
            get
            {
                // The "State" key must match the setter's key, or reads and writes diverge.
                return _properties.Get<StateDefault>("State");
            }
            set
            {
                _properties.Set("State", value);
            }
        }

        /// <summary>
        /// Gets or sets the configured value of the setting.
        /// </summary>
        [SettingParameter]
        public CPUUsageProcessPriorityClass Value
        {
            get
            {
                return _properties.Get<CPUUsageProcessPriorityClass>("Value");
            }

            set
            {
		        // No check runs before storing. Every CPUUsageProcessPriorityClass value given is
		        // written as is, and Validate adds none.
		        _properties.Set("Value", value);
                
            }
        }

	    /// <summary>
        /// Raised when a property has changed on this object.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Handlers are held by the bag, so add and remove must both go through it.
                _properties.AddPropertyChangedHandler(this, value);
            }

            remove
            {
                _properties.RemovePropertyChangedHandler(this, value);
            }
        }
        /// <summary>
        /// Validates all settings.
        /// </summary>
        public void Validate()
        {
        	
        }

        /// <summary>
        /// Returns the metadata for this object. The contents of the dictionary are
        /// defined by the ADMX schema.
        /// </summary>
        /// <returns>the metadata for this object</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively, so "Default" here matches a lookup of "default".
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "LoadManagement");
            // Default, InitialValue and DisabledValue below are given as names rather than
            // numbers, unlike the integer settings, where -1 marks disabled.
            metadata.Add("EnumerationType", "CPUUsageProcessPriorityClass");
            metadata.Add("Default", "BelowNormalOrLow");
            metadata.Add("InitialValue", "BelowNormalOrLow");
            metadata.Add("DisabledValue", "Disabled");
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledEnumerationEdit");
            metadata.Add("RelatedSettings", "MaximumNumberOfSessions;CpuUsage;DiskUsage;MemoryUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "CPUUsageExcludedProcessPriority");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "CPUUsageExcludedProcessPriority");
        
            return metadata;
        }
    }
}
