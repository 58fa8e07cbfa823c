using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[DataContract(Name = "SD")]
	[DebuggerDisplay("SettingDefinition {" + nameof(_name) + "}")]
	public class SettingDefinition
	{
		const string TemplatePrefix = "TEMPLATE.";
		const string TemplateParameterPrefix = "TEMPLATE.PARAMETER.";

		const string EditUIMetaData = "EDITUI";
		internal const string SupportedVersionMetaData = "SV";
		const string RelatedSettingsMetaData = "RelatedSettings";
		const string EnumMetaData = "ENUMERATIONTYPE";
		const string DefaultMetaData = "DEFAULT";
		const string PhaseMetaData = TemplateParameterPrefix + "PHASE";
		const string CategoryMetaData = "OBROTROCATEGORY";

		const string InternalNameMetaData = "TEMPLATE.INTERNALNAME";
		const string DisplayNameResxToken = "Name";
		const string ExplanationResxToken = "Explanation";
		const string ValidationMessageResxToken = "ValidationMessage";

		const string ValueParameterName = "VALUE";
		const string ValuesParameterName = "VALUES";

		string _name;
		string _displayName;
		string _localizedExplanation;
		string _localizedShortExplanation;
		string _relatedSettingsString;
		string _relatedSettingsTitle;
		string _relatedSettingsValue;
		string _validationMessage;

		string _category;
		string _localizedCategory;

		VersionToken? _supportedVersions;
		string _supportedVersionsString;

		ReadOnlyDictionary<Type, IDictionary> _stringTables;
		ReadOnlyDictionary<string, string> _metadata;

		Type _editControlType;
		ReadOnlyDictionary<PropertyInfo, string> _defaults;
		Phase _phase;
		PropertyInfo _valueParameter;
		string _registryKey;
		string _registryValue;
		RegistryOperation? _registryOperation;
		string _registryPath;

		string _defaultSummaryString;

		readonly IUnityContainer _container;

		internal SettingDefinition(IUnityContainer container, Type dataObjectType)
		{
			_container = container;
			SettingType = dataObjectType;
			InstalledSettingType = true;
		}

		internal static SettingDefinition CreateNullDefinition(SerializedSetting setting, Phase phase)
		{
			// Null definitions take their name and category from the stored path: the last segment
			// is the name and the folder is the category.
			string folderName = Path.GetDirectoryName(setting.RegistryPath);
			string fileName = Path.GetFileName(setting.RegistryPath);
			var definition = new SettingDefinition(null, typeof(NullDataObject))
					 {
						 _name = fileName,
						 _displayName = fileName,
						 _localizedExplanation = Strings.UnknownSettingExplanation,
						 _category = folderName,
						 _localizedCategory = folderName,
						 _phase = phase,
						 _valueParameter = null,
						 _stringTables = ReadOnlyDictionary<Type, IDictionary>.Empty,
						 _metadata = ReadOnlyDictionary<string, string>.Empty,
						 _defaults = ReadOnlyDictionary<PropertyInfo, string>.Empty,
						 InstalledSettingType = false
					 };
			// Null definitions apply to every version, since nothing is known about where they are
			// supported.
			var allVersions = new VersionToken();
			allVersions.EnableAll();
			definition._supportedVersions = allVersions;
			return definition;
		}

		/// <summary>
		/// Gets the name of this setting.
		/// </summary>
		/// <value>The name of this setting.</value>
		public string Name
		{
			get
			{
				if (_name == null)
				{
					_name = SettingType.Name;
				}
				return _name;
			}
		}

		/// <summary>
		/// Gets the localized display name of this setting.
		/// </summary>
		/// <value>The localized display name of this setting.</value>
		public string DisplayName
		{
			get
			{
				if (_displayName == null)
				{
					// When the resource table has no "Name" entry, the internal name is shown
					// instead.
					_displayName = (string)StringTables[SettingType][DisplayNameResxToken] ?? Name;
				}
				return _displayName;
			}
		}

		/// <summary>
		/// Gets a localized explanation for this setting.
		/// </summary>
		/// <value>A localized explanation for this setting.</value>
		public string LocalizedExplanation
		{
			get
			{
				if (_localizedExplanation == null)
				{
					_localizedExplanation = Strings.LocalizedExplanation(SupportedVersionsString, LocalizedShortExplanation, RelatedSettingsString);
				}
				return _localizedExplanation;
			}
		}

		/// <summary>
		/// Gets a short form localized explanation for this setting.
		/// </summary>
		/// <value>A short form localized explanation for this setting.</value>
		public string LocalizedShortExplanation
		{
			get
			{
				if (_localizedShortExplanation == null)
				{
					_localizedShortExplanation = (string)StringTables[SettingType][ExplanationResxToken] ?? Name;
				}
				return _localizedShortExplanation;
			}
		}

		/// <summary>
		/// Gets the localized string that indicates which other setting definitions are related to this setting.
		/// </summary>
		///
		/// <value>The localized string that indicates which other setting definitions are related to this setting.</value>
		public string RelatedSettingsString
		{
			get
			{
				if (_relatedSettingsString == null)
				{
					_relatedSettingsString = Strings.RelatedSettingsString(GetRelatedSettings(Metadata.ValueOrDefault(RelatedSettingsMetaData)) ?? string.Empty);
				}
				return _relatedSettingsString;
			}
		}

		/// <summary>
		/// Gets the localized string for the header that indicates which other setting definitions are related to this setting
		/// </summary>
		///
		/// <value>The localized string for the header that indicates which other setting definitions are related to this setting</value>
		public string RelatedSettingsTitle
		{
			get
			{
				if (_relatedSettingsTitle == null)
				{
					_relatedSettingsTitle = Strings.RelatedSettingsTitle;
				}
				return _relatedSettingsTitle;
			}
		}

		/// <summary>
		/// Gets the localized string value that indicates which other setting definitions are related to this setting
		/// </summary>
		///
		/// <value>The localized string value that indicates which other setting definitions are related to this setting</value>
		public string RelatedSettingsValue
		{
			get
			{
				if (_relatedSettingsValue == null)
				{
					_relatedSettingsValue = GetRelatedSettings(Metadata.ValueOrDefault(RelatedSettingsMetaData)) ?? string.Empty;
				}
				return _relatedSettingsValue;
			}
		}

		/// <summary>
		///  Gets a localized validation message for this setting.
		/// </summary>
		///
		/// <value>A localized validation message for this setting.</value>
		public string ValidationMessage
		{
			get
			{
				if (_validationMessage == null)
				{
					_validationMessage = (string)StringTables[SettingType][ValidationMessageResxToken] ?? string.Empty;
				}
				return _validationMessage;
			}
		}

		/// <summary>
		/// Gets the unlocalized category into which this setting falls.
		/// </summary>
		/// <value>The unlocalized category into which this setting falls.</value>
		public string Category
		{
			get
			{
				if (_category == null)
				{
					_category = Metadata.ValueOrDefault(CategoryMetaData) ?? string.Empty;
				}
				return _category;
			}
		}

		/// <summary>
		/// Gets a localized string for the category into which this setting falls.
		/// </summary>
		/// <value>A localized string for the category into which this setting falls.</value>
		public string LocalizedCategory
		{
			get
			{
				if (_localizedCategory == null)
				{
					// This resolves from the container, which is null for null definitions; those
					// preset _localizedCategory so this line is never reached.
					_localizedCategory = CategoryTree.JoinCategory(CategoryTree.LocalizeCategory(this, _container.Resolve<IExtensionResources>()).ToArray());
				}
				return _localizedCategory;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Not always a simple value lookup.")]
		public VersionToken SupportedVersions
		{
			get
			{
				if (!_supportedVersions.HasValue)
				{
					_supportedVersions = VersionTokenDecoder.CreateFromString(Metadata.ValueOrDefault(SupportedVersionMetaData) ?? string.Empty);
				}
				return _supportedVersions.Value;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Not always a simple value lookup.")]
		public string SupportedVersionsString
		{
			get
			{
				if (_supportedVersionsString == null)
				{
					_supportedVersionsString = VersionTokenDecoder.AppliesToStringFromToken(SupportedVersions) ?? string.Empty;
				}
				return _supportedVersionsString;
			}
		}

		/// <summary>
		/// Gets a lookup table of the string tables for this definition.
		/// </summary>
		/// <value>A lookup dictionary of the string tables for this definition.</value>
		public IDictionary<Type, IDictionary> StringTables
		{
			get
			{
				if(_stringTables == null)
				{
					_stringTables = BuildStringTables();
				}
				return _stringTables;
			}
		}

		/// <summary>
		/// Returns a dictionary of metadata associated with this setting definition.
		/// </summary>
		/// <value>A dictionary of metadata associated with this setting definition.</value>
		public IDictionary<string, string> Metadata
		{
			get
			{
				if (_metadata == null)
				{
					var metadataReader = SettingType.GetMethod("ReadMetadata", BindingFlags.Static | BindingFlags.Public);
					// The setting type may supply a public static ReadMetadata method returning
					// Dictionary<string,string>; without one the metadata is empty.
					_metadata = metadataReader != null ? new ReadOnlyDictionary<string, string>((Dictionary<string, string>)metadataReader.Invoke(null, null)) : ReadOnlyDictionary<string, string>.Empty;
				}
				return _metadata;
			}
		}

		/// <summary>
		/// Gets the type of control that should be used to display this setting during editing.
		/// </summary>
		/// <value>The type of control that should be used to display this setting during editing.</value>
		public Type EditControlType
		{
			get
			{
				if(_editControlType == null)
				{
					_editControlType = GetUiType(EditUIMetaData);
				}
				return _editControlType;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is installed setting type. If False, this definition was generated by the model itself because the definition has no matching installed setting type.
		/// </summary>
		public bool InstalledSettingType { get; private set; }

		/// <summary>
		/// Gets the dictionary of default values, associating file types with default strings.
		/// </summary>
		public IDictionary<PropertyInfo, string> Defaults
		{
			get
			{
				if(_defaults == null)
				{
					_defaults = ReadDefaults();
				}
				return _defaults;
			}
		}

		/// <summary>
		/// Gets whether the setting is User- or Machine-based.
		/// </summary>
		///
		/// <value>The phase.</value>
		public Phase Phase
		{
			get
			{
				// None is the unset marker; null definitions set the phase in
				// CreateNullDefinition and never read metadata.
				if(_phase == Phase.None)
				{
					string phaseString = Metadata.ValueOrDefault(PhaseMetaData);
					// Only the text after the last '.' counts, so "Phase.User" and "User" both
					// work; a missing phase entry throws a NullReferenceException, not the
					// InvalidOperationException below.
					switch (phaseString.Substring(phaseString.LastIndexOf('.') + 1))
					{
						case "User":
							_phase = Phase.User;
							break;
						case "Machine":
							_phase = Phase.Computer;
							break;
						default:
							throw new InvalidOperationException("Could not determine phase for " + Name);
					}
				}
				return _phase;
			}
		}

		public string LocalizedPhase
		{
			get
			{
				return Phase == Phase.Computer ? Strings.Phase_Computer : Strings.Phase_User;
			}
		}

		/// <summary>
		/// Gets the semi-formal type of the data object supporting this definition.
		/// </summary>
		public Type SettingType { get; private set; }

		/// <summary>
		/// Gets the primary serialized value.
		/// </summary>
		internal PropertyInfo ValueParameter
		{
			get
			{
				if (_valueParameter == null)
				{
					// The first property marked with SettingParameterAttribute is used; the order
					// GetProperties returns properties in is not guaranteed.
					_valueParameter = (from prop in SettingType.GetProperties()
										 where prop.GetCustomAttributes(typeof(SettingParameterAttribute), false).Length != 0
										 select prop).FirstOrDefault();
				}
				return _valueParameter;
			}
		}

		/// <summary>
		/// Gets the registry key (e.g. an ini file path) of the file where this setting should be stored.
		/// </summary>
		internal string RegistryKey
		{
			get
			{
				if (_registryKey == null)
				{
					// The indexer throws if the path entry is missing.
					_registryKey = Metadata["Template.Parameter.path"];
				}
				return _registryKey;
			}
		}

		/// <summary>
		/// Gets the registry value name (e.g. an ini file key) where this setting should be stored.
		/// </summary>
		internal string RegistryValueName
		{
			get
			{
				if (_registryValue == null)
				{
					_registryValue = Metadata["Template.Parameter.name"];
				}
				return _registryValue;
			}
		}

		/// <summary>
		/// Gets the type of operation (e.g. Write or Delete) the registration should perform.
		/// </summary>
		internal RegistryOperation RegistryOperation
		{
			get
			{
				if (!_registryOperation.HasValue)
				{
					string registryOpString = Metadata.ValueOrDefault("RegistryOperation");
					// The operation name is parsed without regard to case and defaults to SetValue;
					// an unknown name throws.
					_registryOperation = registryOpString != null
						? (RegistryOperation)System.Enum.Parse(typeof(RegistryOperation), registryOpString, true)
						: RegistryOperation.SetValue;
				}
				return _registryOperation.Value;
			}
		}

		/// <summary>
		/// Gets the path where this setting's value should be stored.
		/// </summary>
		internal string RegistryPath
		{
			get
			{
				if (_registryPath == null)
				{
					// The key and the value name are joined with a single backslash, matching how
					// CreateNullDefinition splits the path apart.
					_registryPath = RegistryKey + '\\' + RegistryValueName;
				}
				return _registryPath;
			}
		}

		/// <summary>
		/// Gets the value of the default value byte array as a string. BooleanSettings break down to "Allowed" or "Prohibited".
		/// </summary>
		public string DefaultSummaryString
		{
			get
			{
				if (_defaultSummaryString == null)
				{
					byte[] defaultBytes;
					// Special handling here for AdmSettings which have no properties
					if (ValueParameter == null)
					{
						defaultBytes = null;
					}
					else if (IsBooleanSetting)
					{
						// A missing "Default" entry means the boolean defaults to true; otherwise
						// the text is read as a bool first, then as an integer where any nonzero
						// value is true, so "1" and "True" both give true and non-numeric text
						// makes int.Parse throw.
						string defaultValue = Metadata.ValueOrDefault("Default");
						bool defaultState = defaultValue == null;
						if (!defaultState && !bool.TryParse(defaultValue, out defaultState)) {
							defaultState = int.Parse(defaultValue) != 0;
						}
						// Booleans are summarized from a 4-byte Int32, matching SummaryString,
						// which compares BitConverter.ToInt32 against 1.
						defaultBytes = BitConverter.GetBytes(defaultState ? 1 : 0);
					}
					else
					{
						Type parameterType = ValueParameter.PropertyType;
						string defaultValue = Defaults.ValueOrDefault(ValueParameter);
						if (typeof(ICollection<string>).IsAssignableFrom(parameterType))
						{
							// Stored defaults write the separator as the two characters backslash
							// and zero; they become real NUL characters here so SummaryString can
							// split them into items. For "a\0b" the summary reads "a;b".
							defaultBytes = Encoding.Unicode.GetBytes(defaultValue.Replace("\\0", "\0"));
						}
						else if(parameterType == typeof(byte[]) || parameterType == typeof(string))
						{
							// No trailing NUL is added here, unlike ConvertToParameter, so the
							// summary sees the text exactly as stored; SummaryString trims
							// trailing NULs either way.
							defaultBytes = Encoding.Unicode.GetBytes(defaultValue); // strings have no terminators yet
						}
						else
						{
							// Any other type goes through the converter returned by EnumerationMap
							// and then the same byte encoding used for stored values, so the
							// default and stored values summarize alike.
							defaultBytes = ConvertToParameter(EnumerationMap.GetConverter(parameterType)
								.ConvertFrom(defaultValue));
						}
					}
					// The summary is cached on the first read, so changes to metadata or string
					// tables after that do not show here.
					_defaultSummaryString = SummaryString(defaultBytes);
				}
				return _defaultSummaryString;
			}
		}

		// Check if a setting is platformed on the Value parameter or State.
		// Boolean must be platformed on State: true = Enabled, false = Disabled.
		internal bool IsBooleanSetting
		{
			get { return ValueParameter != null && ValueParameter.Name == "State"; }
		}

		internal string SummaryString(byte[] value)
		{
			if (value == null || value.Length == 0)
			{
				return string.Empty;
			}
			var thisSummary = string.Empty;
			if (IsBooleanSetting)
			{
				// When the "UI_EnabledDisabled" key is present, the texts become Enabled/Disabled
				// instead of Allowed/Prohibited; only the key's presence counts, not its value.
				bool invert = Metadata.ContainsKey("UI_EnabledDisabled");
				// Only an exact 1 counts as true; any other Int32 value summarizes as false. A
				// value shorter than 4 bytes throws.
				if (BitConverter.ToInt32(value, 0) == 1)
				{ // boolean true
					thisSummary = invert ? Strings.Enabled : Strings.Allowed;
				}
				else
				{
					thisSummary = invert ? Strings.Disabled : Strings.Prohibited;
				}
			}
			else if (ValueParameter == null)
			{
				return string.Empty; // when this condition occurs, it's almost certainly because of an Adm*Definition
			}
			else if (ValueParameter.PropertyType.IsEnum)
			{
				object enumValue = Enum.ToObject(ValueParameter.PropertyType, BitConverter.ToInt32(value, 0));
				var tableInDefinition = StringTables.ValueOrDefault(ValueParameter.PropertyType);
				// If the definition has a string table for the enum type, the enum value is used
				// as the lookup key; otherwise the enum member name or number is shown.
				thisSummary = (tableInDefinition != null ? tableInDefinition[enumValue] : enumValue).ToString();
			}
			else if (ValueParameter.PropertyType == typeof(int))
			{
				thisSummary = BitConverter.ToInt32(value, 0).ToString(System.Globalization.CultureInfo.CurrentCulture);
				if (StringTables[SettingType].Contains("Units"))
				{
					// Integer settings with a "Units" string return here and skip FormatValue, so
					// only unitless summaries are reformatted.
					return thisSummary + " " + StringTables[SettingType]["Units"];
				}
			}
			else if (ValueParameter.PropertyType == typeof(string))
			{
				thisSummary = Encoding.Unicode.GetString(value).TrimEnd('\0');
			}
			else if (typeof(ICollection<string>).IsAssignableFrom(ValueParameter.PropertyType))
			{
				// A multi-string ends in a double NUL; trailing NULs are trimmed first so no empty
				// last item appears, then inner NULs become ';'. For "a\0b\0\0" the result is
				// "a;b".
				thisSummary = Encoding.Unicode.GetString(value).TrimEnd('\0').Replace('\0', ';');
			}

			// A setting type may supply a public static FormatValue(string) to rewrite the
			// summary; its result is used as it is returned.
			return SettingType.GetMethod("FormatValue", BindingFlags.Static | BindingFlags.Public) == null ? thisSummary :
				(SettingType.GetMethod("FormatValue", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { thisSummary }) as string);
		}

		internal static byte[] ConvertToParameter(object value)
		{
			if (value == null)
				return new byte[0];

			var asBytes = value as byte[];
			if (asBytes != null)
				return asBytes;

			// An enum is unboxed as int, so this only works for enums whose underlying type is
			// int; other enums throw an InvalidCastException.
			int? asInt = value.GetType().IsEnum ? (int)value : value as int?;
			if (asInt.HasValue)
				return BitConverter.GetBytes(asInt.Value);

			var asString = value as string;
			if (asString != null)
				return Encoding.Unicode.GetBytes(asString + '\0');

			// Anything not matched above is treated as a string sequence; other types throw an
			// InvalidCastException here.
			var asStringCollection = (IEnumerable<string>)value;
			// An empty collection becomes zero bytes, not a lone double terminator, so
			// SummaryString returns an empty string for it.
			if (!asStringCollection.Any())
				return new byte[0];

			// Adding the "\0" item and joining with "\0" ends the list in a double NUL. For
			// ["a","b"] this gives "a\0b\0\0".
			var asEnumerable = asStringCollection.Concat(new[] { "\0" });
			var bothTerminated = string.Join("\0", asEnumerable.ToArray());
			return Encoding.Unicode.GetBytes(bothTerminated);
		}

		/// <summary>
		/// Creates an instance of the semi-formal data container supporting this definition.
		/// </summary>
		/// <returns>An instance of the semi-formal data container supporting this definition.</returns>
		internal INotifyPropertyChanged CreateDataObject()
		{
			// Only the first public constructor is used; each of its parameters is resolved from
			// the container, so this throws for a null definition, whose container is null.
			var constructor = SettingType.GetConstructors().First();
			var constructorParameters = (from pi in constructor.GetParameters()
												  select _container.Resolve(pi.ParameterType)).ToArray();
			var settingObject = (INotifyPropertyChanged)constructor.Invoke(constructorParameters);

			foreach (var defaultEntry in Defaults)
			{
				try
				{
					// Defaults are applied one by one; a setter that throws through reflection is
					// logged and skipped, so the other defaults still apply.
					SetProperty(settingObject, defaultEntry.Key, defaultEntry.Value);
				}
				catch (TargetInvocationException ex)
				{
					Debug.WriteLine(ex.Message);
				}
			}

			return settingObject;
		}

		internal void SetProperty(object obj, PropertyInfo property, string value)
		{
			if (typeof(ICollection<string>).IsAssignableFrom(property.PropertyType))
			{
				// Collection properties are filled in place, so the property getter must return a
				// non-null collection that can be changed.
				ICollection<string> collection = (ICollection<string>)property.GetValue(obj, null);
				collection.Clear();
				// Defaults keep the backslash-zero text as the item separator; empty items are
				// dropped, so "a\0\0b" yields two items.
				foreach (var item in value.Split(new[] { "\\0" }, StringSplitOptions.RemoveEmptyEntries))
				{
					collection.Add(item);
				}
			}
			else
			{
				// Types a string can be assigned to (string, object) take the raw text; every
				// other type goes through the converter returned by EnumerationMap.
				var objectValue = property.PropertyType.IsAssignableFrom(typeof(string))
									? value
									: EnumerationMap.GetConverter(property.PropertyType).ConvertFrom(value);
				property.SetValue(obj, objectValue, null);
			}
		}

		Type GetUiType(string metaDataName)
		{
			var uiType = GetGenericType(metaDataName);
			// An open generic edit control is closed over the setting type, so one generic control
			// can serve many settings.
			if (uiType.IsGenericTypeDefinition)
			{
				uiType = uiType.MakeGenericType(SettingType);
			}
			return uiType;
		}

		Type GetGenericType(string metaDataName)
		{
			Trace.WriteLine("Looking up UI type for " + Name);
			// The plain metadata key wins over its TEMPLATE.-prefixed form; with neither present,
			// a plain UserControl is used.
			var uiTypeName = Metadata.ValueOrDefault(metaDataName) ?? Metadata.ValueOrDefault(TemplatePrefix + metaDataName);
			return string.IsNullOrEmpty(uiTypeName)
					? typeof(UserControl)
					: _container.Resolve<IExtensionTypes>().FindUserControl(uiTypeName);
		}

		ReadOnlyDictionary<Type, IDictionary> BuildStringTables()
		{
			var tables = new Dictionary<Type, IDictionary>();

			EnumerationMap map = _container.Resolve<EnumerationMap>();
			string localEnumType = Metadata.ValueOrDefault(EnumMetaData);
			if (!string.IsNullOrEmpty(localEnumType))
			{
				// Enumeration names are looked up under the setting type's namespace joined to the
				// metadata value.
				var enumNames = map[SettingType.Namespace + "." + localEnumType];
				if (enumNames != null)
					tables[EnumerationMap.GetEnumType(enumNames)] = enumNames;
			}

			var managers = _container.Resolve<IExtensionResources>().ValueOrDefault(SettingType.Assembly);
			if (managers != null)
			{
				var allStrings = from mgr in managers
								 let set = mgr.GetResourceSet(CultureInfo.CurrentUICulture, true, true)
								 from entry in set.Cast<DictionaryEntry>()
								 select new { set, entry };
				var searchableStrings = from s in allStrings
										let stripped = StripTypePrefix(SettingType, SettingType.Namespace + "." + Metadata.ValueOrDefault(InternalNameMetaData),
																	   (string)s.entry.Key)
										where !string.IsNullOrEmpty(stripped)
										select new { Stripped = stripped, Object = s.entry.Value };
				// ToDictionary throws if two resource keys strip to the same text, such as
				// "Type_Name" and "Namespace.Type_Name".
				tables[SettingType] = searchableStrings.ToDictionary(s => s.Stripped, s => (string)s.Object);
			}

			return new ReadOnlyDictionary<Type, IDictionary>(tables);
		}

		static string StripTypePrefix(Type type, string internalName, string s)
		{
			// Prefixes are tried from short type name to full name, to internal name, to the last
			// dotted part of the internal name; the first match wins, and all compare without
			// regard to case.
			if (s.StartsWith(type.Name + "_", StringComparison.OrdinalIgnoreCase))
			{
				return s.Substring(type.Name.Length + 1);
			}
			if (s.StartsWith(type.FullName + "_", StringComparison.OrdinalIgnoreCase))
			{
				return s.Substring(type.FullName.Length + 1);
			}
			if (s.StartsWith(internalName + "_", StringComparison.OrdinalIgnoreCase))
			{
				return s.Substring(internalName.Length + 1);
			}

			string assump = internalName.Substring(internalName.LastIndexOf('.') + 1);
			if (s.StartsWith(assump + "_", StringComparison.OrdinalIgnoreCase))
			{
				return s.Substring(assump.Length + 1);
			}
			return null;
		}

		/// <summary>
		/// Builds the default value for the property.
		/// </summary>
		/// <returns>String values for each property.</returns>
		ReadOnlyDictionary<PropertyInfo, string> ReadDefaults()
		{
			var defaults = new Dictionary<PropertyInfo, string>();

			// Every definition defaults State to NotConfigured, so the setting type must have a
			// State property; if it does not, GetProperty returns null and the dictionary indexer
			// throws.
			defaults[SettingType.GetProperty("State")] = State.NotConfigured.ToString(); // Default enum
			// Boolean settings keep their value in State itself, so they take no separate value
			// default.
			if (!IsBooleanSetting && ValueParameter != null)
			{
				defaults[ValueParameter] = DefaultForProperty(ValueParameter.Name);
			}

			return new ReadOnlyDictionary<PropertyInfo, string>(defaults);
		}

		string DefaultForProperty(string property)
		{
			switch (property.ToUpperInvariant())
			{
				case ValueParameterName:
				case ValuesParameterName:
					// VALUE and VALUES accept either the plain "DEFAULT" key or "DEFAULT" joined
					// to the property name, such as "DEFAULTVALUES"; other properties need the
					// joined key and throw if it is missing.
					return Metadata.ValueOrDefault(DefaultMetaData) ?? Metadata[DefaultMetaData + property.ToUpperInvariant()];
				default:
					return Metadata[DefaultMetaData + property.ToUpperInvariant()];
			}
		}

		string GetRelatedSettings(string input)
		{
			if (string.IsNullOrEmpty(input)) return string.Empty;
			var definitions = _container.Resolve<SettingDefinitions>();
			string result = string.Empty;

			// All whitespace is removed before splitting on ';', so "A; B" and "A;B" match the
			// same internal names.
			var splitInput = Regex.Replace(input, @"\s", string.Empty).Split(';');

			for (int i = 0; i < splitInput.Length; i++)
			{
				string s = splitInput[i];
				// Every definition is read by its internal-name metadata through the indexer, so a
				// definition without that key throws here.
				var definition = (from t in (from t in definitions
												 where String.Compare((t.Metadata[InternalNameMetaData]), s, StringComparison.OrdinalIgnoreCase) == 0
												 select t) select t).FirstOrDefault();
				if (definition != null)
				{
					if (!string.IsNullOrEmpty(definition.DisplayName))
					{
						result += ", " + definition.DisplayName;
					}
				}
			}
			// Each match added a leading ", "; removing the first two characters gives "X, Y".
			if (!string.IsNullOrEmpty(result) && result.Length > 2)
			{
				return result.Substring(2);
			}
			return string.Empty;
		}

	}
}
