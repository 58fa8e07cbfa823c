namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using System.Management;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class CPUUsageMonitoring_Enable : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="CPUUsageMonitoring_Enable"/> class.
        /// </summary>
        public CPUUsageMonitoring_Enable()
        {
            // The bag is created before anything else because the Preparing subscription below and
            // every property accessor go through it.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs each time the bag raises Preparing, and any InvalidOperationException
            // it throws propagates to whatever raised the event.
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets whether this setting is Not Configured, Allowed or Prohibited.
        /// Allowed: Passenger experience monitoring: CPU usage monitoring enabled; Follow default session based policy.
        /// Prohibited: Passenger experience monitoring: CPU usage monitoring disabled.
        /// Not Configured: Passenger experience monitoring CPU usage monitoring setting is not specified in policy.
        /// </summary>
        [SettingParameter()]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare ordinal and case-insensitive, so "default" here and "Default" in the
            // threshold and period classes answer the same lookup. Add throws ArgumentException on
            // a second key that differs only in case.
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\CPUUsageMonitoring");
            values.Add("default", "1");
            values.Add("sv", "P=XD,5.0,5.2");
            // All three CPU settings use the machine phase, while the ICA latency and profile load
            // time settings use the user phase. Every setting in one group shares its phase, path
            // and category.
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            // All eight monitoring settings share the Conditions path, and settingName repeats
            // across groups. The name entry is therefore the only one that tells them apart under
            // that path.
            values.Add("Template.Parameter.name", "CPU_Enable");
            values.Add("Template.Parameter.settingName", "EnableMonitoring");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            // This holds the class name; rename both together.
            values.Add("Template.InternalName", "CPUUsageMonitoring_Enable");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class CPUUsageMonitoring_Threshold : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="CPUUsageMonitoring_Threshold"/> class.
        /// </summary>
        public CPUUsageMonitoring_Threshold()
        {
            // Same wiring as CPUUsageMonitoring_Enable: the bag comes first, then Validate is
            // hooked to Preparing.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets or sets this setting's State parameter value.
        /// Passenger experience monitoring: CPU usage monitoring CPU percent threshold.
        /// </summary>
        [SettingParameter()]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0 || value > 100) { throw new InvalidOperationException(Properties.Resources.Validation_InvalidPercentage); }
            // Reached only for 0 through 100 inclusive. A value out of range throws before this
            // Set, so the previously stored value is left as it was.
            _properties.Set("Value", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\CPUUsageMonitoring");
            values.Add("Default", "95");
            // ValidationMin and ValidationMax repeat the 0 and 100 bounds checked in the Value
            // setter, and the default of 95 lies inside them. Change the setter and these entries
            // together.
            values.Add("ValidationMin", "0");
            values.Add("ValidationMax", "100");
            // This stores the resource's name as text, not the resolved message string the setter
            // throws with.
            values.Add("ValidationMessage", "Properties.Resources.Validation_InvalidPercentage");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "CPU_ThresholdPercent");
            values.Add("Template.Parameter.settingName", "Threshold");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            values.Add("Template.InternalName", "CPUUsageMonitoring_Threshold");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class CPUUsageMonitoring_Period : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="CPUUsageMonitoring_Period"/> class.
        /// </summary>
        public CPUUsageMonitoring_Period()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets or sets this setting's State parameter value.
        /// Passenger experience monitoring: CPU usage monitoring monitoring period - how long CPU usage exceeds threshold before passenger experience filter is used.
        /// </summary>
        [SettingParameter()]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) { throw new InvalidOperationException(Properties.Resources.Validation_MustBePositive); }
            // Only negatives are rejected, so zero is accepted and there is no upper bound.
            _properties.Set("Value", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\CPUUsageMonitoring");
            values.Add("Default", "60");
            // Only a minimum is given here, matching the setter's one-sided check. The default of
            // 60 lies above it.
            values.Add("ValidationMin", "0");
            values.Add("ValidationMessage", "Properties.Resources.Validation_MustBePositive");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "CPU_PeriodSeconds");
            values.Add("Template.Parameter.settingName", "MonitoringPeriod");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            values.Add("Template.InternalName", "CPUUsageMonitoring_Period");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ICALatencyMonitoring_Enable : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ICALatencyMonitoring_Enable"/> class.
        /// </summary>
        public ICALatencyMonitoring_Enable()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets whether this setting is Not Configured, Allowed or Prohibited.
        /// Allowed: Passenger experience monitoring: ICA round trip time monitoring enabled; Follow default session based policy.
        /// Prohibited: Passenger experience monitoring: ICA round trip time monitoring disabled.
        /// Not Configured: Passenger experience monitoring ICA round trip time monitoring setting is not specified in policy.
        /// </summary>
        [SettingParameter()]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\ICALatencyMonitoring");
            values.Add("default", "1");
            values.Add("sv", "P=XD,5.0,5.2");
            // This uses the user phase, unlike the machine-phase CPU settings; the ICA threshold
            // and period below use it too.
            values.Add("Template.Parameter.phase", "$cpt:Phase.User");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "ICALatency_Enable");
            values.Add("Template.Parameter.settingName", "EnableMonitoring");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            values.Add("Template.InternalName", "ICALatencyMonitoring_Enable");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ICALatencyMonitoring_Threshold : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ICALatencyMonitoring_Threshold"/> class.
        /// </summary>
        public ICALatencyMonitoring_Threshold()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets or sets this setting's State parameter value.
        /// Passenger experience monitoring: ICA round trip time monitoring threshold value (in milliseconds).
        /// </summary>
        [SettingParameter()]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) { throw new InvalidOperationException(Properties.Resources.Validation_MustBePositive); }
            // The property describes this value in milliseconds, so the default of 200 is a fifth
            // of a second. Zero is accepted and negatives throw before this Set.
            _properties.Set("Value", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\ICALatencyMonitoring");
            // The default of 200 satisfies ValidationMin 0; there is no maximum here or in the
            // setter.
            values.Add("Default", "200");
            values.Add("ValidationMin", "0");
            values.Add("ValidationMessage", "Properties.Resources.Validation_MustBePositive");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.User");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "ICALatency_ThresholdMs");
            values.Add("Template.Parameter.settingName", "Threshold");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            values.Add("Template.InternalName", "ICALatencyMonitoring_Threshold");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ICALatencyMonitoring_Period : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ICALatencyMonitoring_Period"/> class.
        /// </summary>
        public ICALatencyMonitoring_Period()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets or sets this setting's State parameter value.
        /// Passenger experience monitoring: ICA round trip time monitoring period - how long the ICA round trip time exceeds threshold before the passenger experience filter is used.
        /// </summary>
        [SettingParameter()]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) { throw new InvalidOperationException(Properties.Resources.Validation_MustBePositive); }
            // As with the CPU period, zero is accepted and only negatives throw.
            _properties.Set("Value", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\ICALatencyMonitoring");
            // The default of 30 is half the CPU period default of 60.
            values.Add("Default", "30");
            values.Add("ValidationMin", "0");
            values.Add("ValidationMessage", "Properties.Resources.Validation_MustBePositive");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.User");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "ICALatency_PeriodSeconds");
            values.Add("Template.Parameter.settingName", "MonitoringPeriod");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            values.Add("Template.InternalName", "ICALatencyMonitoring_Period");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ProfileLoadTimeMonitoring_Enable : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileLoadTimeMonitoring_Enable"/> class.
        /// </summary>
        public ProfileLoadTimeMonitoring_Enable()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets whether this setting is Not Configured, Allowed or Prohibited.
        /// Allowed: Passenger experience monitoring: Profile load time monitoring enabled; Follow default session based policy.
        /// Prohibited: Passenger experience monitoring: Profile load time monitoring disabled.
        /// Not Configured: Passenger experience monitoring Profile load time monitoring setting is not specified in policy.
        /// </summary>
        [SettingParameter()]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\ProfileLoadTimeMonitoring");
            values.Add("default", "1");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.User");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            // The parameter name uses the UPMLogonTime prefix rather than the class or category
            // name. The threshold setting uses the same prefix.
            values.Add("Template.Parameter.name", "UPMLogonTime_Enable");
            values.Add("Template.Parameter.settingName", "EnableMonitoring");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            values.Add("Template.InternalName", "ProfileLoadTimeMonitoring_Enable");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ProfileLoadTimeMonitoring_Threshold : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileLoadTimeMonitoring_Threshold"/> class.
        /// </summary>
        public ProfileLoadTimeMonitoring_Threshold()
        {
            // Same wiring as CPUUsageMonitoring_Enable.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets or sets this setting's State parameter value.
        /// Passenger experience monitoring: Profile load time monitoring threshold value (in seconds).
        /// </summary>
        [SettingParameter()]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) { throw new InvalidOperationException(Properties.Resources.Validation_MustBePositive); }
            // The property describes this value in seconds, so the default of 60 is one minute.
            // Zero is accepted and negatives throw before this Set.
            _properties.Set("Value", value); } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Validates the data object's property values.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This data object has a property value that is invalid for the setting, or
        /// an inapplicable property value is specified when the setting is Disabled.
        /// </exception>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the setting's metadata.
        /// </summary>
        /// <returns>The metadata, as name-value pairs.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "VirtualDesktopAgent\\ProfileLoadTimeMonitoring");
            values.Add("Default", "60");
            values.Add("ValidationMin", "0");
            values.Add("ValidationMessage", "Properties.Resources.Validation_MustBePositive");
            values.Add("sv", "P=XD,5.0,5.2");
            values.Add("Template.Parameter.phase", "$cpt:Phase.User");
            values.Add("Template.Parameter.path", "VirtualDesktopAgent\\Conditions");
            values.Add("Template.Parameter.name", "UPMLogonTime_ThresholdSec");
            values.Add("Template.Parameter.settingName", "Threshold");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            values.Add("Template.InternalName", "ProfileLoadTimeMonitoring_Threshold");
            return values;
        }
    }

    /// <summary>
    /// Enumerates reusable setting states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum State
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in this order, and NotConfigured, being 0,
        /// is also default(State). Inserting or reordering members changes the numbers of those
        /// after the change.
        /// </summary>
        NotConfigured,
        Enabled,
        Disabled,
    }

    /// <summary>
    /// Enumerates reusable setting states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum StateAllowed
    {
        /// <summary>
        /// The values are NotConfigured 0, Allowed 1 and Prohibited 2 by declaration order. The
        /// monitoring Enable classes are the ones typed on this enum.
        /// </summary>
        NotConfigured,
        Allowed,
        Prohibited,
    }

    /// <summary>
    /// Enumerates reusable setting states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum StateDefault
    {
        /// <summary>
        /// The threshold and period classes use this enum for State. Their Value is checked on its
        /// own setter whatever State holds.
        /// </summary>
        NotConfigured,
        Enabled,
        UseDefault,
    }
}
