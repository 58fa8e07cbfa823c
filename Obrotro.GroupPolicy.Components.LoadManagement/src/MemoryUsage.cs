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
    public sealed class MemoryUsage : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the MemoryUsage setting.
        /// </summary>
        public MemoryUsage()
        {
        	// The bag has to exist before Preparing can be subscribed. Every prepare then runs
        	// Validate, which may throw inside that handler.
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
        public int Value
        {
            get
            {
                return _properties.Get<int>("Value");
            }

            set
            {
                // -1 is the disabled marker and bypasses the range check. Example: -1, 1 and 100
                // are stored, while 0 and 101 throw and leave the bag unchanged.
                if (value != -1)
                {
                    if (value < 1 || value > 100)
                    {
                        throw new System.InvalidOperationException(Resources.Error_UsageOutOfRange);
                    }
                }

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
                // Handlers are held by the bag, not a field here, so add and remove must both use
                // it.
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
            #region MemoryUsageValue_Validation1
            // The setter checks regardless of State. This repeat runs at prepare time and only
            // when State is Enabled.
            if (this.State == StateDefault.Enabled)
            {
                if (Value != -1)
                {
                    if (Value < 1 || Value > 100)
                    {
                        throw new System.InvalidOperationException(Resources.Error_UsageOutOfRange);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the metadata for this object. The contents of the dictionary are
        /// defined by the ADMX schema.
        /// </summary>
        /// <returns>the metadata for this object</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively, so two keys differing only in case collide, and Add
            // throws on the second.
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "LoadManagement");
            metadata.Add("default", "-1");
            // This differs from default (-1), which equals DisabledValue.
            metadata.Add("InitialValue", "90");
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("DisabledValue", "-1");
            // This text repeats the setter and Validate condition. A range change must be made in
            // all three places.
            metadata.Add("ValidationExpression", "Value != -1 && (Value < 1 || Value > 100)");
            metadata.Add("ValidationMessage", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources.Error_UsageOutOfRange");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledIntegerEdit");
            metadata.Add("RelatedSettings", "MaximumNumberOfSessions;ConcurrentLogonsTolerance;CpuUsage;DiskUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "MemoryUsage");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "MemoryUsage");
        
            return metadata;
        }

        public static string FormatValue(string value)
        {
            // Example: "90" becomes argument 0 of MemoryUsage_FormattedValue, while "-1" yields
            // Resources.Disabled.
            return Formatter.Convert(Resources.MemoryUsage_FormattedValue, value);
        }
    }
}
