using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy controls whether the Extra color compression is used. 
	/// 
	/// The Extra color compression keeps sharp edges and text sharp for Adobe PDF files, PowerPoint presentation files, checkbooks and animations. 
	/// 
	/// The delivery pixel data is compressed, reducing the bandwidth requirement and improving throughput.
	/// 
	/// If you enable this setting, you must specify the Extra-color compression Threshold setting. 
	/// 
	/// You can also enable or disable the Additional Policies (Moderate color compression) setting as long as you enable the LegacyGraphicsMode setting.
	/// 
	/// If you disable the setting, the Extra color compression is not used.
	/// 
	/// If you do not configure this setting, the default value is Enabled.
	/// </summary>
	[SettingDataObject]
	public sealed class ExtraColorCompression: INotifyPropertyChanged
	{
		/// <summary>
		/// State is the only value held in this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public ExtraColorCompression()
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
			dictionary.Add("ObrotroCategory", "ICA\\VisualDisplay\\StillImages");
			dictionary.Add("LegacyName0", "ICA\\Graphics\\ImageCompression\\ExtraColorCompression");
			// The default is "false", even though the class summary says that Enabled is the
			// default.
			dictionary.Add("default", "false");
			dictionary.Add("UI_EnabledDisabled", string.Empty);
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			// This lists LegacyGraphicsMode and UseVideoCodecForCompression as related settings.
			dictionary.Add("RelatedSettings", "LegacyGraphicsMode;UseVideoCodecForCompression");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.User");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "ExtraColorCompression");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			dictionary.Add("Template.InternalName", "ExtraColorCompression");
			return dictionary;
		}
	}
}
