namespace Obrotro.AppLibrary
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
    public sealed class ApplicationStartDetails : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationStartDetails"/> class.
        /// </summary>
        /// <param name="initialValues">The current setting values.</param>
        public ApplicationStartDetails(TransactionalCollection<string> initialValues)
        {
            // Same construction order as AppVServers: bag, Preparing hook, then the initial
            // collection.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
            // This is the only assignment of Values, because the property is get-only.
            // initialValues is stored as given with no check here.
            _properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets this setting's List parameter value.
        /// Application start details
        /// </summary>
        [SettingParameter()]
        public TransactionalCollection<string> Values { get { return _properties.Get<TransactionalCollection<string>>("Values"); } }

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
            // Keys compare ordinal and case-insensitive, and Add throws on a duplicate that
            // differs only in case.
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values.Add("ObrotroCategory", "AppLibrary");
            values.Add("default", string.Empty);
            // EditUI and Template.EditUI are distinct keys with different editor names, and both
            // are kept.
            values.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
            values.Add("sv", "P=XD,7.7;G=ASD;S=ConfigSlot");
            values.Add("RegistryOperation", "AppendList");
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "AppLibrary");
            // Unlike AppVServers, this setting adds no Template.Parameter.settingName entry.
            values.Add("Template.Parameter.name", "ApplicationStartDetails");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
            values.Add("Template.InternalName", "ApplicationStartDetails");
            return values;
        }
    }

    /// <summary>
    /// Encapsulates the values configured for the setting.
    /// </summary>
    [SettingDataObject()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class IsolationGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsolationGroup"/> class.
        /// </summary>
        /// <param name="initialValues">The current setting values.</param>
        public IsolationGroup(TransactionalCollection<string> initialValues)
        {
            // Same construction order as ApplicationStartDetails.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
            // Values is get-only, so this constructor is the only place the collection is set.
            // initialValues is not checked here.
            _properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets this setting's List parameter value.
        /// Isolation group
        /// </summary>
        [SettingParameter()]
        public TransactionalCollection<string> Values { get { return _properties.Get<TransactionalCollection<string>>("Values"); } }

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
            // IsolationGroup shares the AppLibrary category and path with ApplicationStartDetails.
            // The name entry and the G part of sv are what differ.
            values.Add("ObrotroCategory", "AppLibrary");
            values.Add("default", string.Empty);
            values.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
            values.Add("sv", "P=XD,7.7;G=IG;S=ConfigSlot");
            values.Add("RegistryOperation", "AppendList");
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "AppLibrary");
            // As with ApplicationStartDetails, there is no settingName entry.
            values.Add("Template.Parameter.name", "IsolationGroup");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
            values.Add("Template.InternalName", "IsolationGroup");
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
        /// Implicit values run 0, 1, 2 in declaration order, so reordering members renumbers them.
        /// </summary>
        NotConfigured,
        Enabled,
        Disabled,
    }

    /// <summary>
    /// Enumerates reusable setting states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum StateDefault
    {
        /// <summary>
        /// This is a separate type from the StateDefault in the other namespaces, even though the
        /// members match.
        /// </summary>
        NotConfigured,
        Enabled,
        UseDefault,
    }
}
