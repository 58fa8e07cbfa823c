using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrotro.XenAppPolicy.VirtualIP
{
    /// <summary>
    /// This policy setting allows administrators to improve compatibility for 32-bit applications installed using Microsoft Windows Installer. We recommend that this policy setting be enabled and applications be individually listed in the Enhanced Compatibility Programs List policy setting.
    /// 
    /// If you enable this policy setting, applications installed with Microsoft Windows Installer (either Windows Installer MSI files or any installer which uses Microsoft Windows Installer such as InstallShield or WISE) are configured to improve compatibility with Virtual IP seamless application feature and other mapping features such as file type association
    /// 
    /// If you disable or do not configure this policy, applications installed with Microsoft Windows Installer are not configured to improve seamless application compatibility
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class EnhancedCompatibility : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the EnhancedCompatibility class.
        /// </summary>
        public EnhancedCompatibility()
        {
            // The property bag is created first because the Preparing subscription and every
            // property accessor below go through it.
            _properties = new TransactionalPropertyBag(this);

            // Do "object validation" when the transaction is committing. This ensures that any changes made
            // by user code before committing are validated, but it also means that any exceptions that may
            // be thrown as a result of the validation will occur while the application can do something about
            // it. By validating on commit we ensure super-duper consistency in the saved configuration data.
            _properties.Preparing += new EventHandler<System.EventArgs>(delegate { Validate(); });
        }

        #region Settings Description
        [SettingParameterAttribute()]
        public State State
        {
            // State is read and written only through the bag, never through a field, so changes
            // take part in the current transaction.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set("State", value); }
        }

        #endregion

        #region PropertyChanged event handling (INotifyPropertyChanged implementation)

        // Delegate PropertyChanged events to the underlying transactional property bag. The property bag
        // keeps working even after the transaction has ended and this setting is read-only. This will
        // cause the event to fire, although no actual changes can happen to the state.

        /// <summary>
        /// Fired when a property has been changed. The fired event contains the name of the changed property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The handler is registered with this object as the sender, so listeners see the
            // setting rather than the bag.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion
                
        /// <summary>
        /// Validates the current state of the object.
        /// </summary>
        public void Validate()
        {
        }
	
	        /// <summary>
        /// Reads the policy settings metadata and returns it as a list of key-value pairs.
        /// </summary>
        /// <returns>A dictionary with setting/schema element properties.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively, so two keys that differ only in case count as
            // duplicates and Add throws an ArgumentException. Every key may appear only once.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// The default is the text "false", not a bool. It stays a string to match the
			// dictionary's value type.
			data.Add("default", "false");
			// This key matters by its presence; its value is empty.
			data.Add("UI_EnabledDisabled", string.Empty);
			data.Add("ExternalName", "EnhancedCompatibility");
			data.Add("sv", "P=XA");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			// Keep this name equal to Template.InternalName below, since both refer to the same
			// setting.
			data.Add("Template.Parameter.name", "EnableEnhancedCompatibility");
			data.Add("Template.Parameter.settingName", "Enable Enhanced Virtual IP Compatibility");
			// The allow/prohibit editor pairs with the two-value State enum (Enabled/Disabled)
			// that this class exposes.
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			data.Add("Template.InternalName", "EnableEnhancedCompatibility");
            return data;
        }
    }

    /// <summary>
    /// This policy setting allows administrators to improve compatibility for 32-bit applications installed using Microsoft Windows Installer. We recommend that this policy setting be enabled and applications be individually listed in the Enhanced Compatibility Programs List policy setting.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class EnhancedCompatibilityPrograms : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the EnhancedCompatibilityPrograms class.
        /// </summary>
        /// <param name="initialValues">The values to insert into the new instance.</param>
        public EnhancedCompatibilityPrograms(TransactionalCollection<string> initialValues)
        {
            // The bag must exist before the Preparing subscription and the initial Set, since both
            // go through it.
            _properties = new TransactionalPropertyBag(this);

            // Do "object validation" when the transaction is committing. This ensures that any changes made
            // by user code before committing are validated, but it also means that any exceptions that may
            // be thrown as a result of the validation will occur while the application can do something about
            // it. By validating on commit we ensure super-duper consistency in the saved configuration data.
            _properties.Preparing += new EventHandler<System.EventArgs>(delegate { Validate(); });
            // Values is set after the Preparing handler is attached. There is no setter for
            // Values, so this constructor argument is the only way to supply the collection.
            _properties.Set("Values", initialValues);
        }

        /// <summary>
        /// Use this to store the policy setting state (Enabled, Disabled or NotConfigured)
        /// </summary>
        public StateDefault State
        {
            // This State uses StateDefault, so the list setting can take UseDefault where the
            // on/off settings use Disabled.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

		[SettingParameterAttribute()]
        public TransactionalCollection<string> Values
        {
            // Read-only: callers change the entries inside the returned collection and do not
            // replace the collection itself.
            get { return _properties.Get<TransactionalCollection<string>>("Values"); }
        }

        #region PropertyChanged event handling (INotifyPropertyChanged implementation)

        // Delegate PropertyChanged events to the underlying transactional property bag. The property bag
        // keeps working even after the transaction has ended and this setting is read-only. This will
        // cause the event to fire, although no actual changes can happen to the state.
        /// <summary>
        /// Fired when a property has been changed. The fired event contains the name of the changed property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion

        /// <summary>
        /// Validates the current state of the object.
        /// </summary>
        public void Validate()
        {
        }
	
	        /// <summary>
        /// Reads the policy settings metadata and returns it as a list of key-value pairs.
        /// </summary>
        /// <returns>A dictionary with setting/schema element properties.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are case-insensitive and must be unique. A second Add of a key that differs
            // only in case throws.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// An empty default means the program list starts with no entries.
			data.Add("default", "");
			// EditUI and Template.EditUI are separate keys with different editor names. Keep both
			// when editing.
			data.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
			data.Add("ExternalName", "EnhancedCompatibilityPrograms");
			data.Add("sv", "P=XA");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			data.Add("Template.Parameter.name", "EnhancedCompatibilityProgramsList");
			data.Add("Template.Parameter.settingName", "Enhanced Virtual IP Compatibility Programs List");
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
			data.Add("Template.InternalName", "EnhancedCompatibilityProgramsList");
            return data;
        }
    }
}
