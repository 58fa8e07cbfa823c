/*
 * Declares the user-phase setting object that chooses between the server and client time zone for
 * a session, and defines the SessionTimeZoneOption and StateDefault enums. State is a StateDefault
 * switch, and Value, the setting parameter, is a SessionTimeZoneOption. Both live in a
 * TransactionalPropertyBag that relays changes and runs Validate on Preparing. The metadata links
 * this setting to AllowLocalTimeEstimation, the template name of LocalTimeEstimation.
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
	public sealed class SessionTimeZone : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public SessionTimeZone()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// Setting that defines the default or legacy mode or that uses custom values
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		public StateDefault State
		{
			get { return _properties.Get<StateDefault>("State"); }
			set { _properties.Set("State", value); }
		}
		
		/// <summary>
		/// Defines either to use Server time zone or local time zone of the client machine
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public SessionTimeZoneOption Value
		{
			get { return _properties.Get<SessionTimeZoneOption>("Value"); }
			set { _properties.Set("Value", value); }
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
			// The "enumerationType" entry is "UseLocalTimeofClientEnum". That is the InternalName
			// given to SessionTimeZoneOption below, not its C# name.
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\TimeZoneControl" },
				{ "enumerationType", "UseLocalTimeofClientEnum" },
				{ "default", "useServerTimeZone" },
				{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
				{ "ExternalName", "SessionTimeZone" },
				{ "sv", "P=XA;P=XD,*,*,B;" },
				{ "RelatedSettings", "AllowLocalTimeEstimation" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "UXPolicies" },
				{ "Template.Parameter.name", "UseLocalTimeOfClient" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
				{ "Template.InternalName", "UseLocalTimeOfClient" }
			};
		}
	}
	
	//---------------------
	// Enumeration types
	//---------------------

	[SettingEnum(InternalName="UseLocalTimeofClientEnum")]
	public enum SessionTimeZoneOption
	{
		/// <summary>
		/// By declaration order, UseServerTimeZone is 0 and UseClientTimeZone is 1.
		/// </summary>
		UseServerTimeZone,
		UseClientTimeZone
	}
	
	/// <summary>
	/// GraphicsQuality also uses this enum. It is flagged with IsState like State and StateAllowed,
	/// and its values are NotConfigured 0, Enabled 1 and UseDefault 2.
	/// </summary>
	[SettingEnum(IsState=true)]
	public enum StateDefault
	{
		NotConfigured,
		Enabled,
		UseDefault
	}
}
