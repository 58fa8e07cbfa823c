using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies the minimum number of pixels required to use the Extra color compression. 
	/// 
	/// The Extra color compression must be enabled to specify this value to take effect. 
	/// 
	/// This setting specifies the minimum compression rate. 
	/// 
	/// Lowering the minimum compression rate increases the bandwidth requirement and throughput but widens the usage of extra color scheme in images and animations.
	/// 
	/// You can enable this setting to configure the minimum number of pixels required to use the Extra color compression.
	/// 
	/// If you enable this setting, you must also apply the Extra-color compression setting.
	/// 
	/// If you disable or do not configure this setting, the default value is used.
	/// </summary>
	[SettingDataObject]
	public sealed class ExtraColorCompressionThreshold: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value share this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public ExtraColorCompressionThreshold()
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
		/// Specifies the minimum number of pixels required to use the Extra color compression. 
		/// 
		/// If the Extra-color compression setting is enabled, set the Extra-color compression threshold to be between zero (0) and 4,294,967 pixels. 
		/// 
		/// This setting specifies the minimum compression rate. 
		/// 
		/// Lowering the minimum compression rate increases the bandwidth requirement and throughput but widens the range of the Extra color scheme in images and animations.
		/// 
		/// If you enable this setting, you must also apply the Extra-color compression setting.
		/// </summary>
		[SettingParameter]
		public int Value
		{
			get { return _properties.Get<int>("Value"); }
			set
			{
				// Both bounds are inclusive, so 0 through 4294967 pass. 4294967 is uint.MaxValue
				// divided by 1000, rounded down.
				if (value < 0 || value > 4294967)
					throw new InvalidOperationException(Properties.Resources.ExtraColorCompressionThreshold_ValidationMessage);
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
			dictionary.Add("ObrotroCategory", "ICA\\VisualDisplay\\StillImages");
			dictionary.Add("LegacyName0", "ICA\\Graphics\\ImageCompression\\ExtraColorCompressionThreshold");
			// 0x2000 is 8192 in decimal, which lies inside the allowed range.
			dictionary.Add("default", "0x2000");
			dictionary.Add("ValidationMin", "0");
			// 0x418937 equals 4294967, the same upper bound the setter checks.
			dictionary.Add("ValidationMax", "0x418937");
			dictionary.Add("ValidationMessage", "Obrotro.ICA.GraphicsPolicies.Properties.Resources.ExtraColorCompressionThreshold_ValidationMessage");
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.User");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "ExtraColorCompressionThreshold");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "ExtraColorCompressionThreshold");
			return dictionary;
		}
	}
}
