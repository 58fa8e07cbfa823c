using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting allows or does not allow client graphics to use image caching to disk cache recently used data. 
	/// 
	/// If you enable this setting, client graphics might have the capability to use image caching. 
	/// 
	/// If you disable this setting, client graphics will not have the capability to use image caching. 
	/// 
	/// If you do not configure this setting, Desktop Appliance sessions will use a default cache size of 1,500,000 bytes, and all other sessions will not have image caching capability to disk cache.
	/// </summary>
	[SettingDataObject]
	public sealed class ImageCaching: INotifyPropertyChanged
	{
		/// <summary>
		/// Every value for this setting is stored in the bag under a string key, so the keys used
		/// by the accessors below must stay spelled exactly as they are.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public ImageCaching()
		{
			_properties = new TransactionalPropertyBag(this);
			// Validate is hooked to Preparing, so any check added to it runs each time the bag
			// prepares. As written it adds no check of its own.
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
			// Keys are compared without regard to case, so a key that differs only in case would
			// collide and make Add throw.
			var dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dictionary.Add("ObrotroCategory", "ICA\\Graphics");
			// The default is the text "true" rather than a bool, because every metadata value is a
			// string.
			dictionary.Add("default", "true");
			dictionary.Add("UI_EnabledDisabled", string.Empty);
			dictionary.Add("ExternalName", "ImageCaching");
			// This entry uses the same text as PersistentCache, FramesPerSecond and others, so
			// keep any edit to it in step with theirs.
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "AllowImageCaching");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			dictionary.Add("Template.InternalName", "AllowImageCaching");
			return dictionary;
		}
	}
}
