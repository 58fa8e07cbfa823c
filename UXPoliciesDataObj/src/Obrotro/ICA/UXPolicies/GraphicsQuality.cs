/*
 * Declares the user-phase setting object that chooses how far apps keep image and frame quality at
 * the cost of performance. Two bag-backed properties hold the setting: State, a StateDefault
 * switch, and Value, a GraphicsQualityEnum level marked as the setting parameter. ReadMetadata
 * names GraphicsQualityEnum as the enumeration type and "Medium" as the default. Its template path
 * is "Vd3d", not the "UXPolicies" path used by the other settings here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.UXPolicies
{
	[SettingDataObject]
	public sealed class GraphicsQuality : INotifyPropertyChanged
	{
		readonly TransactionalPropertyBag _properties;

		public GraphicsQuality()
		{
			_properties = new TransactionalPropertyBag(this);
			_properties.Preparing += (s, e) => Validate();
		}
		
		/// <summary>
		/// Setting that defines the default or legacy mode or that uses custom values
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		public StateDefault State
		{
			get { return _properties.Get<StateDefault>("State"); }
			set { _properties.Set("State", value); }
		}
		
		/// <summary>
		/// Setting that defines the extent to which apps preserve image quality and frame quality at the cost of performance
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Serialization requires it.")]
		[SettingParameter]
		public GraphicsQualityEnum Value
		{
			// Stored under its own "Value" key, separate from the "State" entry, so the two
			// properties change independently.
			get { return _properties.Get<GraphicsQualityEnum>("Value"); }
			set { _properties.Set("Value", value); }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _properties.AddPropertyChangedHandler(this, value); }
			remove { _properties.RemovePropertyChangedHandler(this, value); }
		}

		public void Validate()
		{
		}

		public static Dictionary<string, string> ReadMetadata()
		{
			// The "enumerationType" entry names the enum declared below, and the "default" entry
			// names its member Medium.
			return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\DesktopUI" },
				{ "enumerationType", "GraphicsQualityEnum" },
				{ "default", "Medium" },
				{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
				{ "ExternalName", "GraphicsQuality" },
				{ "sv", "P=XD,5.2,*,S;" },
				{ "Template.Parameter.phase", "$t:Phase.User" },
				{ "Template.Parameter.path", "Vd3d" },
				{ "Template.Parameter.name", "GraphicsQuality" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
				{ "Template.InternalName", "GraphicsQuality" }
			};
		}
	}
	
	//---------------------
	// Enumeration types
	//---------------------

	[SettingEnum]
	public enum GraphicsQualityEnum
	{
		/// <summary>
		/// Members take their values from declaration order: Lossless 0, High 1, Medium 2 and Low
		/// 3, so reordering them changes each member's numeric value.
		/// </summary>
		Lossless,
		High,
		Medium,
		Low
	}
}
