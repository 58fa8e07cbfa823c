using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting allows you to specify the optimization level for Flash display data for users with medium or low bandwidth connections.
	/// 
	/// If you enable this setting, you can specify one of the following options.
	/// 
	/// Disable Flash acceleration: This option allows Flash Player to render Flash Player in server mode under all network conditions.
	/// 
	/// Improve Flash Throughput: This option allows Flash Player to render in client mode under all network conditions.
	/// 
	/// Optimize Flash content: This option optimizes Flash Player (for users with medium bandwidth connections) to render Flash Player in client mode using client-side resources and network bandwidth.
	/// 
	/// Optimize Flash content aggressively (especially over low bandwidth connections): This option optimizes Flash Player (for users with low bandwidth connection) to render Flash Player in client mode using client-side resources and network bandwidth.
	/// 
	/// If you disable this setting, the Flash redirection feature does not render Flash Player in client mode for any network condition.
	/// 
	/// If you do not configure this setting, Flash Player content is optimized to render in client mode using client-side resources and network bandwidth, if it detects Adobe Flash.
	/// </summary>
	[SettingDataObject]
	public sealed class AllowSpeedFlash: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value share this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public AllowSpeedFlash()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}

		/// <summary>
		/// State has no SettingParameter attribute; Value is the tagged parameter.
		/// </summary>
		public StateDefault State
		{
			get { return _properties.Get<StateDefault>("State"); }
			set { _properties.Set("State", value); }
		}

		/// <summary>
		/// Specifies the optimization level for display data for users with medium or low bandwidth connections.
		/// 
		/// If you select Disable Flash acceleration, Flash Player will render in server mode under all network conditions.
		/// 
		/// If you select Improve Flash Throughput, Flash Player will render in client mode under all network conditions.
		/// 
		/// If you select Optimize Flash content, Flash Player will be optimized (for users with medium bandwidth connections) to render in client mode using client-side resources and network bandwidth.
		/// 
		/// If you select Optimize Flash content aggressively (especially over low bandwidth), Flash Player will be optimized (for users with low bandwidth connections) to render Flash Player in client mode using client-side resources and network bandwidth.
		/// 
		/// If you disable this setting or do not configure it Flash content is optimized to render in client mode using client-side resources and network bandwidth.
		/// </summary>
		[SettingParameter]
		public FlashOptimization Value
		{
			get { return _properties.Get<FlashOptimization>("Value"); }
			// Any FlashOptimization value is stored without a check.
			set { _properties.Set("Value", value); }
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
			// The setting is filed under the Adobe Flash category, not Graphics, even though it
			// sits in the GraphicsPolicies namespace.
			dictionary.Add("ObrotroCategory", "ICA\\AdobeFlashDelivery\\HDXMultimediaForFlash");
			// LegacyName0 keeps the earlier category path for this setting.
			dictionary.Add("LegacyName0", "ICA\\Multimedia\\HDXMultimediaForFlash\\AllowSpeedFlash");
			// The enumeration is named EnumSpeedFlash, and the default below must name one of its
			// members.
			dictionary.Add("enumerationType", "EnumSpeedFlash");
			dictionary.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit");
			dictionary.Add("default", "SPEEDFLASH_LOWBW");
			// This text is shorter than the one used by the other settings in this code.
			dictionary.Add("sv", "P=XA");
			// This setting applies in the user phase, unlike the machine-phase ImageCaching and
			// the display-memory settings.
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.User");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "AllowSpeedFlash");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "AllowSpeedFlash");
			return dictionary;
		}
	}
}
