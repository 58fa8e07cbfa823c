using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrotro.XenAppPolicy.VirtualIP
{
    /// <summary>
    /// This policy setting enables improved Virtual IP compatibility when multiple network adapters are installed.
    /// 
    /// If you enable this policy setting, the client adds additional filtering before making TCP-based contact with the server. This filtering prevents binding when multiple network adapters are present.
    /// 
    /// All obrotro-supplied applications that use seamless mapping have been updated with this functionality. For third-party products, use the enhanced Virtual IP compatibility setting, and add the applications to the Filter Adapter Addresses Program List setting.
    /// 
    /// If you disable this policy setting, filtering is not done before making TCP-based contact with the server.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class FilterAdapterAddresses : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the FilterAdapterAddresses class.
        /// </summary>
        public FilterAdapterAddresses()
        {
            // The bag is created first because Preparing and State depend on it.
            _properties = new TransactionalPropertyBag(this);

            // Do "object validation" when the transaction is committing. This ensures that any changes made
            // by user code before committing are validated, but it also means that any exceptions that may
            // be thrown as a result of the validation will occur while the application can do something about
            // it. By validating on commit we ensure super-duper consistency in the saved configuration data.
            _properties.Preparing += new EventHandler<System.EventArgs>(delegate { Validate(); });
        }

        #region Settings Description
        /// <summary>
        /// The State value goes through the transactional bag so that edits follow the commit or
        /// rollback of the transaction.
        /// </summary>
        [SettingParameterAttribute()]
        public State State
        {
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
            // The sender is this setting, not the bag.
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
            // The dictionary is case-insensitive, so each key may be added once in any casing. A
            // duplicate makes Add throw.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// The default is the string "false", consistent with the other on/off settings.
			data.Add("default", "false");
			// This key is read by its presence; its value is empty.
			data.Add("UI_EnabledDisabled", string.Empty);
			data.Add("sv", "P=XA");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			// This name must equal Template.InternalName below.
			data.Add("Template.Parameter.name", "FilterAdapterAddresses");
			data.Add("Template.Parameter.settingName", "Filter Adapter Addresses");
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			data.Add("Template.InternalName", "FilterAdapterAddresses");
            return data;
        }
    }

    /// <summary>
    /// This policy setting allows administrators to specify programs that are filtered by IP binding address. We recommend that applications be individually listed in this policy setting. Add the name and path of the executable for each application.
    /// 
    /// If you enable or do not configure this policy setting, filtering includes the server IP addresses of the client and the Group Policy programs list in addition to the programs added to the Filter Adapter Addresses Program List.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class FilterAdapterAddressesPrograms : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the FilterAdapterAddressesPrograms class.
        /// </summary>
        /// <param name="initialValues">The values to insert into the new instance.</param>
        public FilterAdapterAddressesPrograms(TransactionalCollection<string> initialValues)
        {
            // The bag must exist before the Preparing hook and the initial Values assignment.
            _properties = new TransactionalPropertyBag(this);

            // Do "object validation" when the transaction is committing. This ensures that any changes made
            // by user code before committing are validated, but it also means that any exceptions that may
            // be thrown as a result of the validation will occur while the application can do something about
            // it. By validating on commit we ensure super-duper consistency in the saved configuration data.
            _properties.Preparing += new EventHandler<System.EventArgs>(delegate { Validate(); });
            // Values is stored after Validate is attached. With no setter, this is the only place
            // the collection is supplied.
            _properties.Set("Values", initialValues);
        }

        /// <summary>
        /// Use this to store the policy setting state (Enabled, Disabled or NotConfigured)
        /// </summary>
        public StateDefault State
        {
            // StateDefault allows UseDefault, which applies alongside the default list given in
            // ReadMetadata.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

		[SettingParameterAttribute()]
        public TransactionalCollection<string> Values
        {
            // Read-only access: callers modify the returned collection's entries and do not swap
            // the collection.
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
            // Keys are case-insensitive and unique; adding a key that differs only in case throws.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// Unlike the other program lists, this default is non-empty: a single entry,
			// "outlook.exe".
			data.Add("default", "outlook.exe");
			// EditUI and Template.EditUI are distinct keys and hold different editor names.
			data.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
			data.Add("ExternalName", "FilterAdapterAddressesPrograms");
			data.Add("sv", "P=XA");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			data.Add("Template.Parameter.name", "FilterAdapterAddressesProgramsList");
			data.Add("Template.Parameter.settingName", "Filter Adapter Addresses Programs List");
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
			data.Add("Template.InternalName", "FilterAdapterAddressesProgramsList");
            return data;
        }
    }
}
