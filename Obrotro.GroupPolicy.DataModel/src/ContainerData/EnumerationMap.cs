using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
	/// <summary>
	/// Converts enumeration values to readable strings and vice versa, and supplies dictionaries translating values to strings.
	/// 
	/// For each enum type in the GPO model, the presentation model translates the internal name of the enum to a public name
	/// if one is supplied, then attempts to find a readable string for each enum via a resource look-up. Additionally, schema
	/// enums will have their values renamed with public names when one is supplied before looking up the readable string.
	/// 
	/// If it already exists, the dictionary is associated both with the "external name", which is the public name if available
	/// or the internal name, and the internal name.
	/// 
	/// Type converters are registered with the presentation model based on the enum type so that data bound UI elements can
	/// use the readable strings rather than the enums. Schema enums are not supplied with TypeConverters since the readable
	/// string requires knowledge of the public names of the enum values. Instead, the SchemaEnumConverter type converter is
	/// registered with the enum type in place of the generic enum type converter. The Properties collection class will consult
	/// the SchemaEnumConverter for converting both ways since the enums are associated with a setting instance.
	/// </summary>
	public sealed class EnumerationMap
	{
		/// <summary>
		/// Retrieve an IDictionary containing all the values for the enum given the name of the enum. Either the
		/// internal name or the public name can be given. If the enum data model does not exist, an instance is loaded.
		/// If the enum is not known to the presentation model null is returned.
		/// </summary>
		/// <param name="enumTypeName">internal or external name of the enum to retrieve a value table for</param>
		/// <returns>IDictionary containing values for given enum, null if enum is not known to presentation model</returns>
		public IDictionary this[string enumTypeName]
		{
			get
			{
				IDictionary result;

				if (!_stringTables.TryGetValue(enumTypeName, out result))
				{
					LoadEnumInfo(enumTypeName);
					// LoadEnumInfo stores a table or a null entry under this name, so the second
					// lookup sets result either way.
					_stringTables.TryGetValue(enumTypeName, out result);
				}

				return result;
			}
		}

		public static TypeConverter GetConverter(Type type)
		{
			TypeConverter result;

			// A type not cached here is loaded by full name; if it is not a setting enum, the
			// default converter is cached so the lookup runs once.
			if (!_enumConverters.TryGetValue(type, out result))
			{
				result = LoadEnumInfo(type.FullName);
				if (result == null)
				{
					result = TypeDescriptor.GetConverter(type);
					_enumConverters[type] = result;
				}
			}

			return result;
		}

		/// <summary>
		/// Ensure that all enums in the enum assembly being used have their type converters registered with
		/// their respective enum types.
		/// </summary>
		public static void RegisterAllConverters()
		{
			if (_allEnumsRegistered)
			{
				return;
			}
			// Set before the work so a second call returns at once; if registration throws midway
			// it is not retried.
			_allEnumsRegistered = true;

			var container = GpoModelContainer.GetContainer();
			var types = container.Resolve<IExtensionTypes>();

			var enums = types.Where(type => type.IsEnum)
				.Select(type => new
				{
					type = type,
					attr = (SettingEnumAttribute)type.GetCustomAttributes(typeof(SettingEnumAttribute), false).FirstOrDefault()
				})
				.Where(a => a.attr != null)
				.Select(a => new
				{
					a.type,
					a.attr
				});
						
			foreach (var e in enums)
			{
				if (e.attr.IsState)
				{
					// state enums are not loaded up front and have no public or internal names.
					_enumConverters[e.type] = new StateEnumConverter(e.type);
					// State enums get a converter straight away and are excluded from
					// SettingEnums, so LoadEnumInfo never builds a string table for them.
					TypeDescriptor.AddAttributes(e.type, new TypeConverterAttribute(typeof(StateEnumConverter)));
				}
				else
				{
					// setting enums are loaded eagerly.
					LoadEnumInfo(new KeyValuePair<Type, string>(e.type, String.IsNullOrEmpty(e.attr.InternalName) ? null : e.type.Namespace + "." + e.attr.InternalName));
				}
			}
		}

		/// <summary>
		/// A generic dictionary has been created mapping enum values to readable names... which enum type?
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		internal static Type GetEnumType(IDictionary table)
		{
			var type = table.GetType();
			if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(EnumMap<>))
			{
				throw new ArgumentException("Table not created by EnumerationMap");
			}
			
			return type.GetGenericArguments()[0];
		}

		private static readonly Dictionary<string, IDictionary> _stringTables = new Dictionary<string, IDictionary>();
		private static readonly IDictionary<Type, IDictionary<string, string>> _enumValues = new Dictionary<Type, IDictionary<string, string>>();
		private static readonly IDictionary<Type, TypeConverter> _enumConverters = new Dictionary<Type, TypeConverter>();

		private static TypeConverter LoadEnumInfo(string enumTypeName)
		{
			// Matches either the full type name or the public name built from the namespace plus
			// the attribute's InternalName.
			var settingEnum = SettingEnums.FirstOrDefault(p => enumTypeName == p.Key.FullName || enumTypeName == p.Value);
			// KeyValuePair is a struct, so FirstOrDefault yields a pair with a null Key when
			// nothing matches.
			if (settingEnum.Key == null)
			{
				// Caches the miss as a null entry so later indexer lookups for an unknown name
				// find it without scanning SettingEnums again.
				_stringTables[enumTypeName] = null;
				return null;
			}

			return LoadEnumInfo(settingEnum);
		}

        private static TypeConverter LoadEnumInfo(KeyValuePair<Type, string> pair)
		{
			var enumFields = pair.Key.GetFields()
				.Select(value => new
				{
					value,
					attr = (SettingEnumValueAttribute)value.GetCustomAttributes(typeof(SettingEnumValueAttribute), false).FirstOrDefault() ?? new SettingEnumValueAttribute()
				})
				.Select(a => new
				{
					a.value,
					a.attr
				}).ToArray();
	
			// pull out the renamed enums
			var renamedFields = enumFields.Where(field => !String.IsNullOrEmpty(field.attr.InternalName))
				.Select(field => new
				{
					iname = field.attr.InternalName,
					ename = field.value.Name
				})
				.ToDictionary(a => a.iname, a => a.ename);
			
			// Load up the string values
			var enumValues = from field in enumFields.OrderBy(f => f.attr.Index)
							 join e in Enum.GetValues(pair.Key).Cast<object>()
								on field.value.Name equals e.ToString()
							 select e;

			var enumType = typeof(EnumMap<>).MakeGenericType(pair.Key);
			var ctor = enumType.GetConstructor(new[] { typeof(IEnumerable<object>), typeof(string), typeof(Dictionary<string, string>), typeof(IExtensionResources) });

			// Create an EnumMap<$enumType> to return and store it as a lookup for IEnumerable
			var result = (IDictionary)ctor.Invoke(new object[] { enumValues, pair.Value ?? pair.Key.FullName, renamedFields, GpoModelContainer.GetContainer().Resolve<IExtensionResources>() });
			// The same table is stored under both names so the indexer finds it whichever name the
			// caller uses.
			_stringTables[pair.Key.FullName] = result;
			if (!String.IsNullOrEmpty(pair.Value))
			{
				_stringTables[pair.Value] = result;
			}

			// set up the TypeConverter for converting both enums and readable strings to the enumeration types
			TypeConverter converter;
			// Only enums with at least one renamed value get the SchemaEnumConverter and an entry
			// in _enumValues, which SchemaEnumConverter.ConvertFrom reads.
			if (renamedFields.Any())
			{
				converter = new SchemaEnumConverter(pair.Key);
				TypeDescriptor.AddAttributes(pair.Key, new TypeConverterAttribute(typeof(SchemaEnumConverter)));
				_enumValues[pair.Key] = renamedFields;
				_enumConverters[pair.Key] = converter;
			}
			else
			{
				// No renaming needed, so the converter already registered for the type is returned
				// without caching; GetConverter asks again on the next call.
				converter = TypeDescriptor.GetConverter(pair.Key);
			}

			return converter;
		}

		private class EnumMap<T> : ReadOnlyDictionary<T, string>
		{
			public EnumMap(IEnumerable<object> enumValues, string internalName, Dictionary<string, string> renamedValues, IExtensionResources resources)
				: base(CreateDictionary(enumValues, internalName, renamedValues, resources))
			{
			}

			private static Dictionary<T, string> CreateDictionary(IEnumerable<object> enumValues, string internalName, Dictionary<string, string> renamedValues, IExtensionResources resources)
			{
				var mgrs = resources.ValueOrDefault(typeof(T).Assembly);

				if (mgrs == null)
				{
					// With no resource managers for the enum's assembly the table is empty rather
					// than null.
					return new Dictionary<T, string>();
				}

				// ToDictionary throws if two joined values are equal, such as enum members that
				// share a number.
				return enumValues.ToDictionary(k => (T)k, k =>
				{
					var asString = k.ToString();

					// do a reverse lookup of the value that may have been renamed
					var renamed = renamedValues.FirstOrDefault(p => p.Value.Equals(asString, StringComparison.OrdinalIgnoreCase));
					// Resources are keyed by the name as given, the internal name when the member
					// was renamed, otherwise the member name.
					var nameAsGiven = String.IsNullOrEmpty(renamed.Key) ? asString : renamed.Key;

					var r = GetString(mgrs, internalName, nameAsGiven);
					if (r != null)
					{
						return r;
					}

					// Falls back to a lookup keyed by the enum type and the member name when
					// neither prefixed key exists.
					return mgrs.GetString(typeof(T), asString);
				});
			}

			private static string GetString(IEnumerable<ResourceManager> mgrs, string prefix, string key)
			{
				// If RegExp_Equals exists in the resource, it will be used, otherwise fall back to just Equals
				var prefixedKey = prefix + "_" + key;
				var result = mgrs.GetString(prefixedKey);
				if (result != null)
				{
					return result;
				}

				// For preference special data enumerations are only prefixed by the last part of their name, if it exists 
				var shortPrefix = prefix.Substring(prefix.LastIndexOf('.') + 1) + "_" + key;
				return mgrs.GetString(shortPrefix);
			}
		}

		// Separate out static data to avoid EnumMap<$type> from having a base class with static data...

		private static IEnumerable<KeyValuePair<Type, string>> _settingEnums;
		private static bool _allEnumsRegistered;

		private static IEnumerable<KeyValuePair<Type, string>> SettingEnums
		{
			get
			{
				// Built once from the resolved extension types and kept as an array, so the types
				// are scanned only once.
				if (_settingEnums == null)
				{
					var container = GpoModelContainer.GetContainer();
					var types = container.Resolve<IExtensionTypes>();
					_settingEnums = types.Where(type => type.IsEnum)
					.Select(type => new
					{
						type = type,
						attr = (SettingEnumAttribute)type.GetCustomAttributes(typeof(SettingEnumAttribute), false).FirstOrDefault()
					})
					.Where(a => a.attr != null && !a.attr.IsState)
					.Select(a => new KeyValuePair<Type, string>(a.type, String.IsNullOrEmpty(a.attr.InternalName) ? null : a.type.Namespace + "." + a.attr.InternalName)).ToArray();
				}

				return _settingEnums;
			}
		}
		
		public class SchemaEnumConverter : EnumConverter
		{
			public SchemaEnumConverter(Type t) : base(t)
			{
				// nothing to do
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				if (value == null)
				{
					throw new FormatException();
				}
				
				// ConvertFrom is used for two purposes... when converting from a data model enum to a readable string
				// and when converting from a readable string to a data model enum.
				if (value.GetType() == Enum.GetUnderlyingType(EnumType))
				{
					var oldValue = Enum.GetName(EnumType, value);

					// GetName returns null for a number with no matching member, so undefined
					// values are rejected here rather than parsed.
					if (String.IsNullOrEmpty(oldValue))
					{
						throw new FormatException();
					}

					return Enum.Parse(EnumType, oldValue);
				}

				// Do what the normal enum converter does, but use the renamed value.
				var renamedValues = _enumValues[EnumType];
				var currentValue = value.ToString();
				string renamedValue;
				// Maps a public value name back to the enum member name before the base parse, for
				// example the public name "RegExp" becomes member "RegExp_Equals"; a string that
				// is not a public name is parsed as given.
				return base.ConvertFrom(context, culture, renamedValues.TryGetValue(currentValue, out renamedValue) ? renamedValue : value);
			}
		}

		private class StateEnumConverter : EnumConverter
		{

			public StateEnumConverter(Type t) : base(t)
			{
				// nothing to do
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				// As in SchemaEnumConverter
				if (value != null && value.GetType() == Enum.GetUnderlyingType(EnumType))
				{
					var oldValue = Enum.GetName(EnumType, value);

					if (String.IsNullOrEmpty(oldValue))
					{
						throw new FormatException();
					}

					return Enum.Parse(EnumType, oldValue);
				}

				// Only strings get the state keywords, matched without case, for example "allowed"
				// becomes value 1 and "UseDefault" becomes value 2.
				var valueString = value as string;
				if (valueString != null)
				{
					switch (valueString.ToUpper(CultureInfo.InvariantCulture))
					{
						case "ENABLED":
						case "ALLOWED":
							return Enum.ToObject(EnumType, 1);
						case "DISABLED":
						case "USEDEFAULT":
						case "PROHIBITED":
							return Enum.ToObject(EnumType, 2);
					}
				}

				// Default - Localized constants.
				return base.ConvertFrom(context, culture, value);
			}
		}
	}
}
