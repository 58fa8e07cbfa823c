using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies what XenApp or RalveVan should sacrifice when display memory is insufficient to support the requested session environment. 
	/// 
	/// If display memory is insufficient to support the session's current color depth and resolution settings, visual quality and performance might be negatively affected. 
	/// 
	/// You can specify whether to sacrifice color depth or resolution.
	/// 
	/// If you enable this setting, XenApp sessions might experience a color depth or resolution reduction. 
	/// The color depth is limited to 8-bit and the screen resolution is limited to 640 x 480, if the display memory is insufficient to support the session's current color depth and display resolution settings and the server operating system does not support dynamically degrading the color depth and resolution for the session.
	/// 
	/// If you enable this setting and select the "Degrade color depth first" option, when the memory allocated to the display is insufficient to support the session's currently configured resolution, the system first reduces the color depth and if that does not allow the display to fit into the available memory, the resolution is also reduced by 25%. 
	/// If the client device still does not have enough memory to support the newly adjusted resolution, the color depth is reduced to 8-bit. 
	/// 
	/// If the color depth is reduced first, this value remains lowered until the session is reconnected. 
	/// 
	/// If you enable this setting and select the "Degrade resolution first" option, when the display memory allocated to the client device is insufficient to support the session's currently configured color depth and resolution, the resolution is reduced by 25% but the color depth does not change. 
	/// 
	/// If the display memory allocated to the client is still insufficient to support the adjusted resolution setting, the color depth is reduced to 8-bit. 
	/// 
	/// If the resolution is reduced, this value is kept throughout the session to conserve memory. 
	/// 
	/// If the session's connection fails with an "out of memory" message, or another failure message appears, you can further reduce the client device's memory requirements by adjusting the configuration of the display memory settings. 
	/// 
	/// You can experiment by lowering the color depth or resolution settings.
	/// 
	/// If you disable this setting, the connection fails, returning an "insufficient memory for this operation/device generated WM_QUERYNEWPALETTE message" or a similar error, when the display memory is insufficient to support the session's currently configured color depth and resolution settings.
	/// </summary>
	[SettingDataObject]
	public sealed class DisplayDegradePreference: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value share this bag, and their keys are spelled exactly as the accessors use
		/// them.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public DisplayDegradePreference()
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
		/// When display memory is insufficient to support the session's configured color depth and display resolution, the server sacrifices color depth or screen resolution to conserve display memory. 
		/// 
		/// If you select DEGRADE_COLOR_DEPTH_FIRST, when display memory is insufficient to support the configured color depth and screen resolution, the color depth is reduced first to 8-bit. 
		/// 
		/// If memory is still insufficient, the resolution is reduced by 25% but the color depth remains at 8-bit until the session is reconnected. 
		/// 
		/// If you select DEGRADE_RESOLUTION_FIRST, when display memory is insufficient to support the configured color depth and screen resolution, the resolution is reduced by 25% but the color depth setting is unchanged. 
		/// 
		/// If display memory is still insufficient, the color depth is reduced to 8-bit and the resolution remains reduced by 25% until the session is reconnected.
		/// 
		/// If neither DEGRADE_COLOR_DEPTH_FIRST nor DEGRADE_RESOLUTION_FIRST is selected, when display memory is insufficient to support the client's configured color depth and display resolution, the server reports an error.
		/// </summary>
		[SettingParameter]
		public DisplayDegradePreferenceOption Value
		{
			get { return _properties.Get<DisplayDegradePreferenceOption>("Value"); }
			// The setter accepts any DisplayDegradePreferenceOption with no range check, so an
			// undefined enum value cast from an integer is stored as it is.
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
			dictionary.Add("ObrotroCategory", "ICA\\Graphics");
			// Metadata names the enumeration EnumDisplayDegrade, while the property type is
			// DisplayDegradePreferenceOption.
			dictionary.Add("enumerationType", "EnumDisplayDegrade");
			dictionary.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit");
			// The default is given as a member name in text, so renaming that member in the
			// enumeration would leave this string pointing at nothing.
			dictionary.Add("default", "DEGRADE_COLOR_DEPTH_FIRST");
			dictionary.Add("ExternalName", "DisplayDegradePreference");
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			dictionary.Add("RelatedSettings", "DisplayDegradeNotifyUser;MaxColorDepth");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "DisplayDegradePolicy");
			// Template.EditUI names the numeric editor here, even though EditUI above names the
			// enumeration editor. Both entries are kept apart.
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "DisplayDegradePolicy");
			return dictionary;
		}
	}
}
