/*
 * Declares the user-phase setting object that turns the on-screen keyboard on the user device on
 * or off, built the same way as the other UXPolicies settings. The instance's
 * TransactionalPropertyBag stores State under the key "State", forwards PropertyChanged
 * subscriptions and runs Validate on Preparing. ReadMetadata gives the ExternalName as
 * "AutoKeyboardPopUp" but uses "AllowAutoKeyboardPopUp" for the template names, so a lookup by one
 * name will not match the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.UXPolicies
{
	[SettingDataObject]
	public sealed class AutoKeyboardPopUp : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public AutoKeyboardPopUp()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// This setting turns the on-screen keyboard on or off on the user device.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public StateAllowed State
		{
			// Get and Set use the same "State" key and type; changing either one alone would stop
			// a stored value from reading back.
			get { return _properties.Get<StateAllowed>("State"); }
			set { _properties.Set("State", value); }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _properties.AddPropertyChangedHandler(this, value); }
			remove { _properties.RemovePropertyChangedHandler(this, value); }
		}

		public void Validate()
		{
		}

		public static Dictionary<string, string> ReadMetadata()
		{
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\MobileExperience" },
				{ "default", "false" },
				{ "ExternalName", "AutoKeyboardPopUp" },
				{ "sv", "P=XA,6.5;P=XD,5.6,*,B;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowAutoKeyboardPopUp" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowAutoKeyboardPopUp" }
			};
		}
	}
}
