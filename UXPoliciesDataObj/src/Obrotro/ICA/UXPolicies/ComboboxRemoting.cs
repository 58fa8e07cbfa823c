/*
 * Declares the user-phase setting object that switches client-side combo boxes on or off, filed
 * under ICA\MobileExperience. State is held in a per-instance TransactionalPropertyBag, which also
 * keeps the PropertyChanged handlers and calls Validate when it raises Preparing.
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
	public sealed class ComboboxRemoting : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public ComboboxRemoting()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// This setting turns client-side combo boxes on or off.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public StateAllowed State
		{
			get { return _properties.Get<StateAllowed>("State"); }
			set { _properties.Set("State", value); }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Handlers are kept by the bag rather than in a delegate field here, so a handler can
			// only be removed through the same bag instance that added it.
			add { _properties.AddPropertyChangedHandler(this, value); }
			remove { _properties.RemovePropertyChangedHandler(this, value); }
		}

		public void Validate()
		{
		}

		public static Dictionary<string, string> ReadMetadata()
		{
			// Keys compare with OrdinalIgnoreCase, so "Default" finds the "default" entry. Adding
			// a key that differs from an existing one only in case would throw when this
			// initializer runs.
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\MobileExperience" },
				{ "default", "false" },
				{ "ExternalName", "ComboboxRemoting" },
				{ "sv", "P=XA,6.5;P=XD,5.6,*,B;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowComboboxRemoting" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowComboboxRemoting" }
			};
		}
	}
}
