/*
 * Declares the user-phase setting object that enables or disables Mobile Desktop behaviors, with
 * State as an allow-or-prohibit value. Property storage, PropertyChanged subscriptions and the
 * call to Validate on Preparing all go through one TransactionalPropertyBag built in the
 * constructor. Its metadata gives "true" as the default and "EnableMobileDesktop" as the template
 * name.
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
	public sealed class MobileDesktop : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public MobileDesktop()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// Setting that enables or disables the Mobile Desktop behaviors.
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

		/// <summary>
		/// Builds a new dictionary on every call, so a caller that edits the result does not change
		/// what later callers receive.
		/// </summary>
		public static Dictionary<string, string> ReadMetadata()
		{
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\MobileExperience" },
				{ "default", "true" },
				{ "ExternalName", "MobileDesktop" },
				{ "sv", "P=XA,6.5;P=XD,5.6,*,B;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "EnableMobileDesktop" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "EnableMobileDesktop" }
			};
		}
	}
}
