using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies the maximum number of times per second that the virtual channel list of updates is refreshed. 
	/// 
	/// The higher the refresh rate, the smoother the visual experience, but more bandwidth is required. 
	/// 
	/// Therefore, lower refresh rates provide a more cost-effective user experience.
	/// 
	/// You can enable this setting and then set the value to be between 0 and 60 times per second. 
	/// 
	/// The default is 30 frames per second.
	/// 
	/// If you disable or do not configure this setting, the default of 30 frames per second is used.
	/// 
	/// Notes: This setting is not intended for users who are running Windows Media player that is configured to use multi-media redirection. 
	/// 
	/// Individual values completely override the value of this Moving Picture Experts Group Standard (MPEG).
	/// </summary>
	[SettingDataObject]
	public sealed class FramesPerSecond: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value share this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public FramesPerSecond()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}

		public StateDefault State
		{
			get { return _properties.Get<StateDefault>("State"); }
			set { _properties.Set("State", value); }
		}

		/// <summary>
		/// The default frames per second value for all frames.
		/// </summary>
		[SettingParameter]
		public int Value
		{
			get { return _properties.Get<int>("Value"); }
			set
			{
				// Both bounds are inclusive, so 0 and 60 pass while -1 and 61 throw. A rejected
				// value is never stored.
				if (value < 0 || value > 60)
					throw new InvalidOperationException(Properties.Resources.FramesPerSecond_ValidationMessage);
				_properties.Set("Value", value);
			}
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
			dictionary.Add("ObrotroCategory", "ICA\\VisualDisplay");
			dictionary.Add("LegacyName0", "ICA\\Graphics\\FramesPerSecond");
			// The default of 30 sits inside the 0 to 60 range and matches the class summary.
			dictionary.Add("default", "30");
			dictionary.Add("ValidationMin", "0");
			dictionary.Add("ValidationMax", "60");
			dictionary.Add("ValidationMessage", "Obrotro.ICA.GraphicsPolicies.Properties.Resources.FramesPerSecond_ValidationMessage");
			dictionary.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumeric");
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.User");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "FramesPerSecond");
			// Only this setting adds a settingName parameter, and it repeats the name given above.
			dictionary.Add("Template.Parameter.settingName", "FramesPerSecond");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "FramesPerSecond");
			return dictionary;
		}
	}
}
