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
    public sealed class DiskUsage : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the DiskUsage setting.
        /// </summary>
        public DiskUsage()
        {
        	// The bag has to exist before Preparing can be subscribed. Every prepare then runs
        	// Validate, and a failing check throws inside that handler.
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
                return _properties.Get<StateDefault>("State");
            }
            set
            {
                // The "State" key must match the getter's key, or the two stop sharing a value.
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
                // -1 is the disabled marker, and any other value below 1 throws. There is no upper
                // bound: 0 and -2 throw, while 1 and 2147483647 are stored.
                if (value != -1 && value < 1)
                {
                    throw new System.InvalidOperationException(Resources.Error_UsageOutOfRange);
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
            #region DiskUsageValue_Validation1
            // The setter checks regardless of State. This repeat runs at prepare time and only
            // when State is Enabled.
            if (this.State == StateDefault.Enabled)
            {
                if (Value != -1 && Value < 1)
                {
                    throw new System.InvalidOperationException(Resources.Error_UsageOutOfRange);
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
            // Keys compare case-insensitively, so keys differing only in case collide, and a
            // second Add throws.
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "LoadManagement");
            metadata.Add("default", "-1");
            // InitialValue (8) differs from default (-1), which is the same as DisabledValue.
            metadata.Add("InitialValue", "8");
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("DisabledValue", "-1");
            // This is the same condition as the setter and Validate, as text. Change all three
            // together.
            metadata.Add("ValidationExpression", "Value != -1 && Value < 1");
            metadata.Add("ValidationMessage", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources.Error_UsageOutOfRange");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledIntegerEdit");
            metadata.Add("RelatedSettings", "MaximumNumberOfSessions;ConcurrentLogonsTolerance;CpuUsage;MemoryUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "DiskUsage");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "DiskUsage");
        
            return metadata;
        }

        public static string FormatValue(string value)
        {
            // Example: "8" becomes argument 0 of DiskUsage_FormattedValue, while "-1" yields
            // Resources.Disabled.
            return Formatter.Convert(Resources.DiskUsage_FormattedValue, value);
        }
    }
}
