/*
 * Declares the user-phase setting object that allows or prohibits redirecting the Windows
 * Documents and Desktop folders to the virtual desktop, and defines the StateAllowed enum shared
 * by several settings here. State is kept in a TransactionalPropertyBag that handles change
 * notifications and calls Validate on Preparing. ReadMetadata sets the default to "true" and lists
 * two related settings in one semicolon-separated string.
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
	public sealed class SpecialFolderRedirection : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public SpecialFolderRedirection()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// This setting allows or prohibits redirecting the Windows Documents and Desktop folders from the user device to the virtual desktop.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public StateAllowed State
		{
			// Relies on StateAllowed, declared at the end of this file and also used by
			// AllowLocationServices, AutoKeyboardPopUp, ComboboxRemoting and MobileDesktop.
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
				{ "ObrotroCategory", "ICA\\FileRedirection" },
				{ "default", "true" },
				{ "ExternalName", "SpecialFolderRedirection" },
				{ "sv", "P=XA;P=XD,7.0,*,M;" },
				{ "RelatedSettings", "AllowFixedDrives;AutoConnectDrives" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowSpecialFolderRedirection" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowSpecialFolderRedirection" }
			};
		}
	}
	
	//---------------------
	// Enumeration types
	//---------------------

	[SettingEnum(IsState=true)]
	public enum StateAllowed
	{
		/// <summary>
		/// NotConfigured is 0, Allowed is 1 and Prohibited is 2. Inserting a member before the end
		/// would shift the later values for every setting that uses this enum.
		/// </summary>
		NotConfigured,
		Allowed,
		Prohibited
	}
}
