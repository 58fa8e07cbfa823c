/*
 * Holds a list-of-strings setting together with a StateDefault state, storing both in a
 * transactional property bag that also carries change notifications. The constructor wires the
 * validation hook and seeds the list. Callers then read or set the state and edit the list. A
 * static method returns fixed metadata describing the setting.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

using Obrotro.Receiver.Polices.Properties;

namespace Obrotro.Receiver.Policies
{
	/// 
	/// Data object for setting Storefront accounts
	/// 
	[SettingDataObject()]
	public sealed class StorefrontAccountsList : System.ComponentModel.INotifyPropertyChanged
	{

		/// 
		/// State values.
		/// 
		private readonly TransactionalPropertyBag _properties;

		/// 
		/// Manages the setting's state.
		/// 
		/// Initial value.
		public StorefrontAccountsList(TransactionalCollection<string> initialValues)
		{
			// The bag must exist before the handler and the initial values below are attached to
			// it.
			this._properties = new TransactionalPropertyBag(this);
			// Every Preparing event from the bag calls Validate; the lambda ignores the sender and
			// event arguments.
			this._properties.Preparing += (s, e) => { this.Validate(); };
			// Values has no setter, so this collection stays in place and callers change its
			// contents rather than replace it.
			this._properties.Set("Values", initialValues);
		}
		public StateDefault State
		{
			// The constructor never sets "State", so the first read depends on how the bag treats
			// a missing key.
			get { return this._properties.Get<StateDefault>("State"); }
			set { this._properties.Set("State", value); }
		}



		/// 
		/// Single entries.
		/// 
		[SettingParameter()]
		public TransactionalCollection<string> Values
		{
			get { return this._properties.Get<TransactionalCollection<string>>("Values"); }
		}




		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Handlers are held by the bag, not by a field here, with this instance passed
			// alongside.
			add { this._properties.AddPropertyChangedHandler(this, value); }
			remove { this._properties.RemovePropertyChangedHandler(this, value); }
		}

		/// 
		/// Validation hook invoked before a transaction is prepared.
		/// 
		public void Validate()
		{

		}

		/// 
		/// Reads the setting metadata.
		/// 
		/// Metadata.
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "This method is invoked via reflection.")]
		public static Dictionary<string, string> ReadMetadata()
		{
			// Keys compare case-insensitively, and Add throws if the same key is added twice.
			var importedMetadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			importedMetadata.Add("ObrotroCategory", "Receiver");
			importedMetadata.Add("default", "");
			importedMetadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultilineStringEdit");
			importedMetadata.Add("RegistryOperation", "AppendList");
			importedMetadata.Add("sv", "P=XD,7.0;G=RECEIVER");
			importedMetadata.Add("Template.Parameter.phase", "$cpt:Phase.User");
			// The backslash is escaped in the literal, so the stored value is Receiver followed by
			// one backslash.
			importedMetadata.Add("Template.Parameter.path", "Receiver\\");
			importedMetadata.Add("Template.Parameter.name", "Storefronts");
			importedMetadata.Add("Template.Parameter.settingName", "Storefronts");
			importedMetadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit");
			importedMetadata.Add("Template.InternalName", "StorefrontAccountsList");
			// A new dictionary is built on every call, so a caller's changes do not carry over to
			// later calls.
			return importedMetadata;
		}
	}
}
