using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrotro.XenAppPolicy.VirtualIP
{
    /// <summary>
    /// This policy setting enables single-hop loopback support for Virtual IP enabled programs.
    /// 
    /// If you enable this policy setting, the client modifies Virtual IP enabled programs to allow loopback over VLNP network adapters. Those network adapters are created by virtual applications at logon.
    /// 
    /// Single-hop loopback support enables a virtual program to communicate with another virtual program running in the same user session. If either side of the communication is a non-virtual process, such loopback support does not occur.
    /// 
    /// If you disable this policy setting, loopback support is disabled. Attempting to create network adapters allows first, rejects all other attempts during the user session.
    /// 
    /// This policy requires at least one of the following policies to be enabled: "Enhanced Compatibility: Enable Enhanced Virtual IP Compatibility" or "Client IP Address: Filter Adapter Addresses."
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class VirtualLoopbackSupport : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the VirtualLoopbackSupport class.
        /// </summary>
        public VirtualLoopbackSupport()
        {
            // The bag must exist before Validate is attached to its Preparing event.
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
            // State lives in the transactional bag so that changes can be committed or rolled back
            // together.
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
            // This object is passed as the sender, so PropertyChanged events report the setting
            // instead of the internal bag.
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
            // Keys are compared with OrdinalIgnoreCase. Add throws on a key already present in any
            // casing.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// The default is stored as the string "false".
			data.Add("default", "false");
			data.Add("UI_EnabledDisabled", string.Empty);
			data.Add("ExternalName", "VirtualLoopbackSupport");
			// This sv value carries two entries separated by ';', unlike the single-entry value of
			// the other on/off settings here. Copy it as a whole.
			data.Add("sv", "P=XA;P=XD,7.6,*,M");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			// This name must match Template.InternalName below.
			data.Add("Template.Parameter.name", "EnableVirtualLoopbackSupport");
			data.Add("Template.Parameter.settingName", "Enable Virtual Loopback Support");
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			data.Add("Template.InternalName", "EnableVirtualLoopbackSupport");
            return data;
        }
    }

    /// <summary>
    /// This policy setting allows administrators to improve compatibility for 32-bit applications installed using Microsoft Windows Installer, in addition to other programs. We recommend that applications be individually listed in this policy setting. This policy setting requires the Virtual Loopback Support policy setting to be enabled.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class VirtualLoopbackPrograms : INotifyPropertyChanged
    {
        //Transactional property bag which stores the properties and takes care of transactionality.
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the VirtualLoopbackPrograms class.
        /// </summary>
        /// <param name="initialValues">The values to insert into the new instance.</param>
        public VirtualLoopbackPrograms(TransactionalCollection<string> initialValues)
        {
            // The bag is created before anything subscribes to it or sets a value in it.
            _properties = new TransactionalPropertyBag(this);

            // Do "object validation" when the transaction is committing. This ensures that any changes made
            // by user code before committing are validated, but it also means that any exceptions that may
            // be thrown as a result of the validation will occur while the application can do something about
            // it. By validating on commit we ensure super-duper consistency in the saved configuration data.
            _properties.Preparing += new EventHandler<System.EventArgs>(delegate { Validate(); });
            // The initial values are set after Validate is hooked to Preparing. Values has no
            // setter, so only this constructor supplies the collection.
            _properties.Set("Values", initialValues);
        }

        /// <summary>
        /// Use this to store the policy setting state (Enabled, Disabled or NotConfigured)
        /// </summary>
        public StateDefault State
        {
            // StateDefault offers UseDefault in place of Disabled for this list setting.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

		[SettingParameterAttribute()]
        public TransactionalCollection<string> Values
        {
            // The collection is exposed read-only; edits happen on its entries.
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
            // Keys are compared case-insensitively. Every key must be unique, or Add throws.
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("ObrotroCategory", "VirtualIP");
			// An empty string default gives an empty program list.
			data.Add("default", "");
			// EditUI and Template.EditUI name different editors under different keys.
			data.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
			data.Add("ExternalName", "VirtualLoopbackPrograms");
			// This sv value matches VirtualLoopbackSupport's and keeps the list consistent with
			// its on/off setting.
			data.Add("sv", "P=XA;P=XD,7.6,*,M");
			data.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			data.Add("Template.Parameter.path", "VirtualIP");
			data.Add("Template.Parameter.name", "VirtualLoopbackProgramsList");
			data.Add("Template.Parameter.settingName", "Virtual Loopback Support Programs List");
			data.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
			data.Add("Template.InternalName", "VirtualLoopbackProgramsList");
            return data;
        }
    }
}
