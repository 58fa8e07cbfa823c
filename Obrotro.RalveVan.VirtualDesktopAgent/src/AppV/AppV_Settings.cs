namespace Obrotro.AppV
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
    public sealed class AppVServers : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal property bag for implementing <see cref="TransactionalPropertyBag"/>.
        /// DO NOT USE!
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppVServers"/> class.
        /// </summary>
        /// <param name="initialValues">The current setting values.</param>
        public AppVServers(TransactionalCollection<string> initialValues)
        {
            // The bag is created and Validate hooked to Preparing before the initial collection is
            // stored.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing +=
                (s, e) => {
                    Validate();
                };
            // Values has no setter, so this is the only place a collection enters the bag.
            // initialValues is passed through without a check here.
            _properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }


        /// <summary>
        /// Gets or sets this setting's state.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// Gets this setting's List parameter value.
        /// AppV Servers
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
            values.Add("ObrotroCategory", "AppV");
            values.Add("default", string.Empty);
            // EditUI and Template.EditUI are separate keys naming different editors, multiline
            // string and multi-string, and both are added.
            values.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
            values.Add("sv", "P=XD,7.0;G=APPV;S=ConfigSlot");
            values.Add("RegistryOperation", "AppendList");
            values.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            values.Add("Template.Parameter.path", "AppV");
            values.Add("Template.Parameter.name", "AppVServers");
            values.Add("Template.Parameter.settingName", "AppVServers");
            values.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
            values.Add("Template.InternalName", "AppVServers");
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
        /// This is declared again here with the same members as in the other namespaces, but it is
        /// a distinct type.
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
        /// This is distinct from the StateDefault types in the other namespaces; converting between
        /// them needs a cast through the underlying value.
        /// </summary>
        NotConfigured,
        Enabled,
        UseDefault,
    }
}
