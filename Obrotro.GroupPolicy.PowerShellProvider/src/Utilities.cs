/*
 * Helpers for the provider's PowerShell layer. They wrap values in PSObjects that carry extra note
 * or action properties, and they convert incoming values to a target type after removing PSObject
 * or script-block wrapping. Filter matches one path segment against named items, with wildcard
 * support, by taking that segment off the shared path queue, so each call advances the walk by one
 * step. Process and ResolveUnknownObject pass work to a ModelVisitor, and the visitor's Target
 * decides whether it receives the model object or its external form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using System.Management.Automation.Runspaces;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// Read by Process to decide whether the visitor receives the model object itself or its
    /// external representation.
    /// </summary>
    internal enum ResolvePathTarget
    {
        ModelObject,
        ExternalObject
    }
    internal static class Utilities
    {
        /// <summary>
        /// When copyProperties is set and obj is non-null, each public non-indexed property of obj
        /// is read once here and copied next to Name and Value as a note property.
        /// </summary>
        public static object CreateNamedObject(object obj, string name, bool copyProperties)
        {
            var result = new PSObject();
            result.Properties.Add(new PSNoteProperty("Name", name));
            result.Properties.Add(new PSNoteProperty("Value", obj));
            if (copyProperties && obj != null)
            {
                // Indexers are skipped because GetValue with null index arguments cannot read
                // them.
                var properties = obj.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0);
                foreach (var property in properties)
                {
                    result.Properties.Add(new PSNoteProperty(property.Name, property.GetValue(obj, null)));
                }
            }

            return result;
        }

        public static PSObject AttachProperty<T>(this object obj, string name, Func<T> getter, Action<T> setter)
        {
            PSObject result;
            // obj must not be null, since its type is read first; a string or value type is stored
            // under a Value note property of a new PSObject instead of being wrapped itself.
            if (IsIgnoredType(obj.GetType()))
            {
                result = new PSObject();
                result.Properties.Add(new PSNoteProperty("Value", obj));
            }
            else
            {
                result = new PSObject(obj);
            }

            result.Properties.Add(new ActionProperty<T>(name, getter, setter));
            return result;
        }

        public static T Convert<T>(object value)
        {
            return (T)Convert(typeof(T), value);
        }

        /// <summary>
        /// Checks run in this order: the value is unwrapped, null passes through, assignable values
        /// are returned as they are, and a string destination uses ToString, so 5 becomes "5"; any
        /// other destination goes through the converter looked up for that type.
        /// </summary>
        public static object Convert(this Type destination, object value)
        {
            value = UnwrapPSObject(value);
            if (value == null)
            {
                return null;
            }

            if (destination.IsAssignableFrom(value.GetType()))
            {
                return value;
            }
            if (destination == typeof(string))
            {
                return value.ToString();
            }
            try
            {
                var converter = DataModel.ContainerData.EnumerationMap.GetConverter(destination);
                return converter.ConvertFrom(value);
            }
            catch (FormatException)
            {
                // A FormatException for a non-enum destination is rethrown unchanged, while for an
                // enum it is replaced by one that lists the enum's valid names.
                if (!destination.IsEnum)
                {
                    throw;
                }

                throw new FormatException(Strings.ErrorEnumConversionFailed(
                    value.ToString(), destination.FullName, string.Join(", ", Enum.GetNames(destination))));
            }
        }

        public static object UnwrapPSObject(object value)
        {
            // When users try to pass a {} script block to a commandlet accepting an object, they
            // get a PSObject[] containing a single PSObject wrapping a ScriptBlock.  This method
            // handles the extraction from the container for us.
            var scriptBlock = value as ScriptBlock;
            // The script block is invoked and its results unwrapped; exactly one result is
            // returned alone, so {5} yields 5, while {1,2} or an empty block yields an array.
            if (scriptBlock != null)
            {
                var parameters = scriptBlock.Invoke()
                                            .Select(o => o.BaseObject);
                return parameters.Count() != 1 ? parameters.ToArray() : parameters.First();
            }

            var psValue = value as PSObject;

            return psValue == null ? value : psValue.BaseObject;
        }

        /// <summary>
        /// Dequeues exactly one segment per call, even when matching then throws, so the queue's
        /// remaining count tells how deep the walk is.
        /// </summary>
        public static IEnumerable<T> Filter<T>(this Queue<string> path,
                                               IEnumerable<KeyValuePair<string, T>> items,
                                               params string[] hiddenFiles) where T : class
        {
            var filter = path.Dequeue();
            // An empty segment or "*" returns every value.
            if (string.IsNullOrEmpty(filter) || filter == "*")
            {
                return items.Select(p => p.Value).ToArray();
            }

            // Keys are matched case-insensitively; an invalid pattern falls through to the
            // exact-name lookup below.
            if (WildcardPattern.ContainsWildcardCharacters(filter))
            {
                try
                {
                    var pattern = new WildcardPattern(filter, WildcardOptions.Compiled | WildcardOptions.IgnoreCase);
                    return items.Where(p => pattern.IsMatch(p.Key))
                                .Select(p => p.Value)
                                .ToArray();
                }
                catch (WildcardPatternException)
                {
                    // Dodgy syntax; just ignore the exception and continue
                }
            }

            // When nothing matches, FirstOrDefault yields a default pair whose Value is null,
            // which is why T must be a reference type.
            var match = items.FirstOrDefault(p => p.Key.Equals(filter, StringComparison.OrdinalIgnoreCase)).Value;
            if (match != null)
            {
                return new[] { match };
            }
            // A name listed in hiddenFiles yields an empty result rather than an error; for "a/b"
            // failing on "a", "b" is still queued, so DirectoryNotFoundException is thrown, not
            // FileNotFoundException.
            if (!hiddenFiles.Any(s => s.Equals(filter, StringComparison.OrdinalIgnoreCase)))
            {
                // "file" not found, and it's not a hidden file... throw
                throw path.Count > 0 ? new DirectoryNotFoundException() : (Exception)new FileNotFoundException();
            }
            return new T[0];
        }

        /// <summary>
        /// Wraps the already-built external form in a closure so both overloads share one dispatch.
        /// </summary>
        public static void Process<T, U>(string parentPath, string name, ModelVisitor visitor, T modelObject, U externalForm)
        {
            Process(parentPath, name, visitor, modelObject, () => externalForm);
        }
        /// <summary>
        /// externalForm is invoked only when the visitor wants the external object, so the model
        /// target never builds it.
        /// </summary>
        public static void Process<T, U>(string parentPath, string name, ModelVisitor visitor, T modelObject, Func<U> externalForm)
        {
            if (visitor.Target == ResolvePathTarget.ExternalObject)
            {
                visitor.Process(parentPath, name, externalForm());
            }
            else
            {
                visitor.Process(parentPath, name, modelObject);
            }
        }
        /// <summary>
        /// Order matters: a dictionary is caught before the list check, and anything that is
        /// neither, such as strings or unknown value types, goes to ResolveSettingItem along with
        /// its external form.
        /// </summary>
        public static void ResolveUnknownObject(this object child, object external, string parentPath, string name, Queue<string> path, ModelVisitor visitor)
        {
            // IDictionary is both an ICollection and an IEnumerable, so handle it explicitly
            var dictionary = child as IDictionary;
            if (dictionary != null)
            {
                dictionary.ResolvePath(parentPath, name, path, visitor);
                return;
            }

            // Last, but not least, special handling for arrays... so we don't trip over PSObject hacks in ProcessCollection<T>
            var list = child as IList;
            if (list != null)
            {
                list.ResolvePath(parentPath, name, path, visitor);
                return;
            }

            // If we haven't dispatched on a generic type yet...
            // we're trying to handle a string that got stuffed into a PSObject or an unknown value type
            child.ResolveSettingItem(external, parentPath, name, path, visitor);
        }

        public static bool IsIgnoredType(this Type t)
        {
            return t == typeof(string) || t.IsValueType;
        }

        /// <summary>
        /// Splits on either separator and keeps everything before the last one: "a/b\c" gives
        /// "a/b", "a/" gives "a", and a name with no separator gives an empty string.
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            if (path == null)
            {
                return null;
            }
            // Handle both directory separators, since we get it both ways through the provider.
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            if (path.IndexOfAny(separators) < 0)
            {
                return string.Empty;
            }
            return path.Substring(0, path.LastIndexOfAny(separators));
        }
    }
}
