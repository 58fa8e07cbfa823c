/*
 * Declares the user-phase setting object that allows or prohibits estimating client local time
 * from the client's time zone or location. Its State uses the State enum from
 * HostToClientRedirection.cs. The value is stored in a per-instance TransactionalPropertyBag that
 * also relays property changes and calls Validate on Preparing. ReadMetadata sets the default to
 * "true" and links the setting to UseLocalTimeOfClient, the template name used by SessionTimeZone.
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
	public sealed class LocalTimeEstimation : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public LocalTimeEstimation()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// Allow or prohibit estimating client local time from Obrotro Receiver time zone or location.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public State State
		{
			get { return _properties.Get<State>("State"); }
			set { _properties.Set("State", value); }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _properties.AddPropertyChangedHandler(this, value); }
			remove { _properties.RemovePropertyChangedHandler(this, value); }
		}

		/// <summary>
		/// The constructor subscribes this method to the bag's Preparing event, so any checks added
		/// to this body run whenever the bag prepares; callers can also invoke it directly.
		/// </summary>
		public void Validate()
		{
		}

		public static Dictionary<string, string> ReadMetadata()
		{
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\TimeZoneControl" },
				{ "default", "true" },
				{ "UI_EnabledDisabled", string.Empty },
				{ "ExternalName", "LocalTimeEstimation" },
				{ "sv", "P=XA;P=XD,7.0,*,M;" },
				{ "RelatedSettings", "UseLocalTimeOfClient" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "AllowLocalTimeEstimation" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
				{ "Template.InternalName", "AllowLocalTimeEstimation" }
			};
		}
	}
}
