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
    public sealed class MaximumNumberOfSessions : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the MaximumNumberOfSessions setting.
        /// </summary>
        public MaximumNumberOfSessions()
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
                // -1 is the disabled marker, and any other value below 1 throws. Example: 0 and -5
                // throw, while 1 and 250 are stored.
                if (value != -1 && value < 1)
                {
                    throw new System.InvalidOperationException(Resources.Error_ValueMustBePositive);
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
            #region MaximumNumberOfSessionsValue_Validation1
            // The setter checks regardless of State. This repeat runs at prepare time and only
            // when State is Enabled.
            if (this.State == StateDefault.Enabled)
            {
                if (Value != -1 && Value < 1)
                {
                    throw new System.InvalidOperationException(Resources.Error_ValueMustBePositive);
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
            // Keys compare case-insensitively, so keys differing only in case collide on Add.
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "LoadManagement");
            // default and InitialValue are both 250, not the disabled marker (-1).
            metadata.Add("default", "250");
            metadata.Add("InitialValue", "250");
            metadata.Add("DisabledValue", "-1");
            // This text repeats the setter and Validate condition. Change all three together.
            metadata.Add("ValidationExpression", "Value != -1 && Value < 1");
            // The min/max pair spans -1 to Int32.MaxValue. The expression above still rejects 0,
            // so the accepted values are -1 and 1 to 2147483647.
            metadata.Add("ValidationMin", "-1");
            metadata.Add("ValidationMax", "2147483647");
            metadata.Add("ValidationMessage", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources.Error_ValueMustBePositive");
            // Lookup is by key, so the position of this entry among the Adds does not matter.
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledIntegerEdit");
            metadata.Add("RelatedSettings", "ConcurrentLogonsTolerance;CpuUsage;DiskUsage;MemoryUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "MaximumNumberOfSessions");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "MaximumNumberOfSessions");
        
            return metadata;
        }

        public static string FormatValue(string value)
        {
            // Example: "250" becomes argument 0 of MaximumNumberOfSessions_FormattedValue, while
            // "-1" yields Resources.Disabled.
            return Formatter.Convert(Resources.MaximumNumberOfSessions_FormattedValue, value);
        }
    }
}
