/*
 * Declares the user-phase setting object that allows or prohibits location services on the user
 * device. A TransactionalPropertyBag created in the constructor holds the single State value,
 * keeps the PropertyChanged subscribers and calls Validate when it raises Preparing. ReadMetadata
 * describes the setting as a fresh case-insensitive dictionary, with "false" as its default and
 * SimpleAllowProhibitEdit as its template editor.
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
	public sealed class AllowLocationServices : INotifyPropertyChanged
	{
		/// <summary>
		/// Holds every property value and change handler for this instance; it is readonly, so the
		/// Preparing subscription made in the constructor stays tied to this one bag.
		/// </summary>
		readonly TransactionalPropertyBag _properties;

		public AllowLocationServices()
		{
			_properties = new TransactionalPropertyBag(this);
			// This must come after the bag is created, because subscribing through a null field
			// would throw.
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// This setting allows or prohibits users to enable or disable the location services on the user device.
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
				{ "ObrotroCategory", "ICA\\ClientSensors\\Location" },
				{ "default", "false" },
				{ "ExternalName", "AllowLocationServices" },
				{ "sv", "P=XA,6.5;P=XD,5.6,*,B;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowLocationServices" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowLocationServices" }
			};
		}
	}
}
