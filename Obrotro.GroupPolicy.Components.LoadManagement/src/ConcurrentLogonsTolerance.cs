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
    public sealed class ConcurrentLogonsTolerance : INotifyPropertyChanged
    {
    	/// <summary>
        /// Contains the backing data used by this data object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a data object for the ConcurrentLogonsTolerance setting.
        /// </summary>
        public ConcurrentLogonsTolerance()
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
                // -1 is the disabled marker, and any other value below 1 throws. Example: 0
                // throws, while 1, 2 and 2147483647 are stored.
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
            #region ConcurrentLogonsToleranceValue_Validation1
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
            // default and InitialValue are both 2, not the disabled marker (-1).
            metadata.Add("default", "2");
            metadata.Add("InitialValue", "2");
            metadata.Add("DisabledValue", "-1");
            // This text repeats the setter and Validate condition. Change all three together.
            metadata.Add("ValidationExpression", "Value != -1 && Value < 1");
            // The min/max pair spans -1 to Int32.MaxValue. The expression above still rejects 0,
            // leaving -1 and 1 to 2147483647.
            metadata.Add("ValidationMin", "-1");
            metadata.Add("ValidationMax", "2147483647");
            metadata.Add("ValidationMessage", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources.Error_ValueMustBePositive");
            // Lookup is by key, so the position of this entry among the Adds does not matter.
            metadata.Add("sv", "P=XD,7.0,*,M;");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.ToggledIntegerEdit");
            metadata.Add("RelatedSettings", "MaximumNumberOfSessions;CpuUsage;DiskUsage;MemoryUsage;MemoryUsageBaseLoad");
            metadata.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metadata.Add("Template.Parameter.path", "LoadManagement");
            metadata.Add("Template.Parameter.name", "ConcurrentLogonsTolerance");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metadata.Add("Template.InternalName", "ConcurrentLogonsTolerance");
        
            return metadata;
        }

        public static string FormatValue(string value)
        {
            // Example: "2" becomes argument 0 of ConcurrentLogonsTolerance_FormattedValue, while
            // "-1" yields Resources.Disabled.
            return Formatter.Convert(Resources.ConcurrentLogonsTolerance_FormattedValue, value);
        }
    }
}
