using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy controls whether icons delivered in extended format are displayed.
	/// 
	/// The extended format display enables users to see well in advance what they can open, before they actually get access. 
	/// 
	/// GDI+ (Native BMP) format is the default format for sending icons. 
	/// 
	/// If you enable this setting, the server sends the requested icon in PNG extended format instead of GDI+ (Native BMP) image icon format. 
	/// 
	/// This constrained flow can use a high compression algorithm to compress the image and send it to the client as an overlay icon, enabling it to handle a larger number of icons.
	/// 
	/// If you disable or do not configure this setting, GDI+ (Native BMP) image icon format is used.
	/// </summary>
	[SettingDataObject]
	public sealed class DynamicPreview: INotifyPropertyChanged
	{
		/// <summary>
		/// State is the only value held in this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public DynamicPreview()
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
			dictionary.Add("default", "true");
			dictionary.Add("UI_EnabledDisabled", string.Empty);
			dictionary.Add("ExternalName", "DynamicPreview");
			// Each product entry here carries its own version: XA with 6.5, and XD with 5.2.
			dictionary.Add("sv", "P=XA,6.5;P=XD,5.2,*,B;");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			// The template name EnableDynamicPreview differs from the class name DynamicPreview,
			// and both must stay as they are.
			dictionary.Add("Template.Parameter.name", "EnableDynamicPreview");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			dictionary.Add("Template.InternalName", "EnableDynamicPreview");
			return dictionary;
		}
	}
}
