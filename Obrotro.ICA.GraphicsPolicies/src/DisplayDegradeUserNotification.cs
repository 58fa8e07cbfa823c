using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies whether users are informed that a session color depth and resolution reduction has occurred because of limited display memory.
	/// 
	/// If you enable this setting, users are informed that the display memory has been reduced based on the Display Degradation Preference.
	/// 
	/// If you disable or do not configure this setting, users are not informed.
	/// </summary>
	[SettingDataObject]
	public sealed class DisplayDegradeUserNotification: INotifyPropertyChanged
	{
		/// <summary>
		/// State is the only value held in this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public DisplayDegradeUserNotification()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}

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

		public void Validate()
		{ }

		public static Dictionary<string, string> ReadMetadata()
		{
			var dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dictionary.Add("ObrotroCategory", "ICA\\Graphics");
			// The default is "false", unlike ImageCaching and DynamicPreview, which default to
			// "true".
			dictionary.Add("default", "false");
			dictionary.Add("UI_EnabledDisabled", string.Empty);
			dictionary.Add("ExternalName", "DisplayDegradeUserNotification");
			// The second part of this text carries "7.0" where most of the other settings in this
			// code carry "*".
			dictionary.Add("sv", "P=XA;P=XD,7.0,*,M;");
			// This lists DisplayDegradePolicy, MaxColorDepth and MaxDisplayMemory as related
			// settings.
			dictionary.Add("RelatedSettings", "DisplayDegradePolicy;MaxColorDepth;MaxDisplayMemory");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "DisplayDegradeNotifyUser");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			dictionary.Add("Template.InternalName", "DisplayDegradeNotifyUser");
			return dictionary;
		}
	}
}
