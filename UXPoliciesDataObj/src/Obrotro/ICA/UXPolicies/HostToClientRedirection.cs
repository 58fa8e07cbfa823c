/*
 * Declares the user-phase setting object that allows or prohibits server-to-client URL
 * redirection, and defines the three-way State enum it uses. State lives in the instance's
 * TransactionalPropertyBag, which also carries change notifications and triggers Validate on
 * Preparing. In its metadata the ExternalName is "HostToClientRedirection", while the template
 * names are "AllowServerFTA".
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
	public sealed class HostToClientRedirection : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public HostToClientRedirection()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// This setting allows or prohibits a Server to Client URLRedirection
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public State State
		{
			// Uses the State enum declared in this file rather than StateAllowed, so its values
			// read Enabled and Disabled instead of Allowed and Prohibited.
			get { return _properties.Get<State>("State"); }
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
				{ "default", "false" },
				{ "UI_EnabledDisabled", string.Empty },
				{ "ExternalName", "HostToClientRedirection" },
				{ "sv", "P=XA;P=XD,7.0,*,M;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowServerFTA" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowServerFTA" }
			};
		}
	}
	
	//---------------------
	// Enumeration types
	//---------------------

	[SettingEnum(IsState=true)]
	public enum State
	{
		/// <summary>
		/// NotConfigured is declared first, so it is 0, the value default(State) gives; Enabled is
		/// 1 and Disabled is 2.
		/// </summary>
		NotConfigured,
		Enabled,
		Disabled
	}
}
