using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies the maximum amount of memory that can be allocated to the display memory (kilobytes). 
	/// 
	/// This memory area is where the server stores information about the bitmaps that it sends to the client. 
	/// 
	/// Memory allocated to the display cannot be used for other purposes.
	/// 
	/// You can enable this setting and then set the value to be between 128 and 131072 kilobytes. 
	/// 
	/// The more display memory you allocate, the better quality the display is. 
	/// 
	/// You can further increase display quality by increasing the maximum color depth setting.
	/// 
	/// If you disable or do not configure this setting, the default value is used. 
	/// 
	/// The following table shows the typical session memory requirements for a range of maximum color depth settings (the maximum color depth setting is configured in the High-Level Experience/Display/Color depth policy setting). 
	/// 
	/// These figures do not include icon, audio, printer, and other memory allocation requirements for the session. 
	/// 
	/// Add these requirements to the figures shown in the table to calculate the total memory requirement for the session.
	/// 
	/// Maximum color depth	Memory requirement
	/// 8-bit	128 KB
	/// 15-bit	128 KB
	/// 16-bit	192 KB
	/// 24-bit	256 KB
	/// 32-bit	512 KB
	/// Require user notification when the device cannot support the level of display memory requested?
	/// 
	/// If you enable this setting, users are informed of a color and resolution reduction but can still access the connection. 
	/// 
	/// If you disable this setting, the connection fails with the error message, "Insufficient memory for this operation/device generated WM_QUERYNEWPALETTE message." 
	/// 
	/// If you do not configure this setting, users are informed of a color and resolution reduction but can still access the connection.
	/// </summary>
	[SettingDataObject]
	public sealed class DisplayMemoryLimit: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value live in the same bag, under the keys "State" and "Value".
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public DisplayMemoryLimit()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}

		/// <summary>
		/// This State has no SettingParameter attribute, so only Value is tagged as the parameter
		/// here.
		/// </summary>
		public StateDefault State
		{
			get { return _properties.Get<StateDefault>("State"); }
			set { _properties.Set("State", value); }
		}

		/// <summary>
		/// The session's display buffer is restricted to the specified number of kilobytes. The minimum value is 128 kilobytes and the maximum value is 131072 kilobytes.
		/// 
		/// Note: This setting is only effective if the "Image caching" policy setting is also enabled.
		/// </summary>
		[SettingParameter]
		public int Value
		{
			get { return _properties.Get<int>("Value"); }
			set
			{
				// Both bounds are inclusive, so 128 and 131072 are accepted while 127 and 131073
				// throw. The check runs before Set, so a rejected value never reaches the bag and
				// raises no change notice.
				if (value < 128 || value > 131072)
					throw new InvalidOperationException(Properties.Resources.MaxDisplayMemory_ValidationMessage);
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
			dictionary.Add("ObrotroCategory", "ICA\\Graphics");
			// The default of 65536 lies inside the 128 to 131072 range that the setter enforces.
			dictionary.Add("default", "65536");
			dictionary.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumeric");
			// These bounds must match the literals in the setter; if they drift apart, the editor
			// and the setter will accept different values.
			dictionary.Add("ValidationMin", "128");
			dictionary.Add("ValidationMax", "131072");
			// This names the same resource that the setter throws with, so the editor and the
			// setter report the same text.
			dictionary.Add("ValidationMessage", "Obrotro.ICA.GraphicsPolicies.Properties.Resources.MaxDisplayMemory_ValidationMessage");
			dictionary.Add("ExternalName", "DisplayMemoryLimit");
			dictionary.Add("sv", "P=XA;P=XD,*,*,S;");
			// The related names are split by semicolons. They use internal names such as
			// DisplayDegradePolicy, not the class names used in this code.
			dictionary.Add("RelatedSettings", "DisplayDegradePolicy;DisplayDegradeNotifyUser;MaxColorDepth");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "MaxDisplayMemory");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "MaxDisplayMemory");
			return dictionary;
		}
	}
}
