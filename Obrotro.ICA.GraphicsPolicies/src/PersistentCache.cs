using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.ICA.GraphicsPolicies
{
	/// <summary>
	/// This ADMX policy setting specifies the client disk persistent cache threshold. 
	/// 
	/// The client disk persistent cache threshold is the minimum cache entry hit time expressed as the time taken to send the primary data for the cache entry across a fast 1 Mb LAN (bytes per millisecond). 
	/// 
	/// If the transfer time is below the specified upper limit, the cache entry is not stored to the client's disk-based cache. 
	/// 
	/// You can experiment with different threshold values to find the optimal value for your environment.
	/// 
	/// You can enable this setting to configure the client disk persistent cache threshold for data cached to disk.
	/// 
	/// To use this setting, there is also a Persistent cache setting that must also be enabled for the client.
	/// </summary>
	[SettingDataObject]
	public sealed class PersistentCache: INotifyPropertyChanged
	{
		/// <summary>
		/// State and Value share this bag.
		/// </summary>
		private readonly TransactionalPropertyBag _properties;

		public PersistentCache()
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
		/// Specify the client disk persistent cache threshold. 
		/// 
		/// The client disk cache threshold is the minimum cache entry hit time expressed as the time taken to send the primary data for the cache entry across a fast 1 Mb LAN (bytes per millisecond). 
		/// 
		/// If the transfer time is below the specified upper limit, the cache entry is not stored to the client's disk-based cache. 
		/// 
		/// You can experiment with different threshold values to find the optimal value for your environment. 
		/// 
		/// The following default values are not optimal and will almost certainly need adjusting to make best use of the client cache:
		/// 
		/// Default minimum cache entry size: 100 bytes
		/// 
		/// Default maximum cache entry size: 2,500,000 bytes
		/// 
		/// Default minimum client disk cache entry hit time (bytes per millisecond): 3,000,000
		/// 
		/// To use this setting, there is also a Persistent cache setting that must also be enabled for the client. 
		/// 
		/// This setting must be configured on the server, and is read-only if contained in a shared XenApp document.
		/// </summary>
		[SettingParameter]
		public int Value
		{
			get { return _properties.Get<int>("Value"); }
			set
			{
				// An int can never exceed Int32.MaxValue, so only the negative check can fail.
				// Every value from 0 upward is accepted.
				if (value < 0 || value > Int32.MaxValue)
					throw new InvalidOperationException(String.Empty);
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
			dictionary.Add("ObrotroCategory", "ICA\\Graphics\\Caching");
			// The default of 3000000 lies inside the range 0 to 0x7fffffff.
			dictionary.Add("default", "3000000");
			dictionary.Add("ValidationMin", "0");
			// 0x7fffffff equals Int32.MaxValue, which is 2147483647, so it matches the upper bound
			// in the setter.
			dictionary.Add("ValidationMax", "0x7fffffff");
			dictionary.Add("ValidationMessage", String.Empty);
			dictionary.Add("sv", "P=XA;P=XD,*,*,B;");
			dictionary.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
			dictionary.Add("Template.Parameter.path", "GraphicsPolicies");
			dictionary.Add("Template.Parameter.name", "PersistentCache");
			dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
			dictionary.Add("Template.InternalName", "PersistentCache");
			return dictionary;
		}
	}
}
