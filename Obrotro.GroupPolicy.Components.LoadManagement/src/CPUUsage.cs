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
    public sealed class CPUUsage : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the CPUUsage setting.
        /// </summary>
        public CPUUsage()
        {
        	// The bag has to exist before Preparing can be subscribed. From then on every prepare
        	// runs Validate, and a failing check throws from inside that handler.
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
                // The "State" key must match the one the setter writes, or the getter and setter
                // stop sharing a value.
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
                // -1 is the disabled marker and skips the range check. Example: -1, 1 and 100 are
                // stored, while 0 and 101 throw before the bag is written.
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
                // Handlers are held by the bag, not by a field here, so add and remove must both
                // go through it.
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
            #region CPUUsageValue_Validation1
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
            // Keys compare case-insensitively, so "default" and "Default" are one key, and adding
            // both would throw.
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "LoadManagement");
            // This differs from InitialValue (90). It equals DisabledValue, which Formatter shows
            // as Resources.Disabled.
            metadata.Add("default", "-1");
            metadata.Add("InitialValue", "90");
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("DisabledValue", "-1");
            // This is the same condition as in the setter and Validate, kept as text, so a range
            // change must be made in all three.
            metadata.Add("ValidationExpression", "Value != -1 && (Value < 1 || Value > 100)");
            metadata.Add("ValidationMessage", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources.Error_UsageOutOfRange");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledIntegerEdit");
            metadata.Add("RelatedSettings", "MaximumNumberOfSessions;ConcurrentLogonsTolerance;DiskUsage;MemoryUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "CPUUsage");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "CPUUsage");
        
            return metadata;
        }

        public static string FormatValue(string value)
        {
            // Example: "90" is parsed and passed as argument 0 to CpuUsage_FormattedValue, while
            // "-1" gives Resources.Disabled.
            return Formatter.Convert(Resources.CpuUsage_FormattedValue, value);
        }
    }
}
