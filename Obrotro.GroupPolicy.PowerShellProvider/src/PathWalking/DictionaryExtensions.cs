/*
 * Lets the path walk descend into any IDictionary. Keys are matched by their string form, and each
 * selected value is passed on together with a wrapper that can rename or replace its entry. The
 * key and value type helpers read the dictionary's generic arguments and fall back to object.
 * ConvertAndAdd uses them to coerce incoming keys and values before storing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class DictionaryExtensions
    {
        public static void ResolvePath(this IDictionary dictionary, string parentPath, string name, Queue<string> path, ModelVisitor visitor)
        {
            var currentPath = Path.Combine(parentPath, name);
            
            if (path.Count == 0)
            {
                // The dictionary itself is reported as an anonymous object that carries its name.
                Utilities.Process<IDictionary, object>(parentPath, name, visitor, dictionary, new { Name = name, Dictionary = dictionary });

                if (!visitor.Recurse)
                    return;

                path.Enqueue("*");

            }

            // Keys are matched through ToString(), but the original key object is used to index
            // the dictionary below.
            var children = Utilities.Filter<object>(path, dictionary.Keys.Cast<object>().Select(k => new KeyValuePair<string, object>(k.ToString(), k)), new string[0]);

            foreach (var child in children)
            {
                dictionary[child].ResolveUnknownObject(dictionary.ExternalObject(child), currentPath, child.ToString(), new Queue<string>(path), visitor);
            }
        }

        public static object ExternalObject(this IDictionary dictionary, object key)
        {
            var child = dictionary[key];

            // Values of types that IsIgnoredType reports are wrapped in a DictionaryItem built
            // through reflection with its non-public constructor. A non-generic dictionary gets
            // DictionaryItem<object, object>.
            if (child.GetType().IsIgnoredType())
            {
                var types = dictionary.GetType().GetGenericArguments();

                if (types.Length == 0)
                {
                    types = new[] { typeof(object), typeof(object) };
                }

                var closedDictionaryType = typeof(DictionaryItem<,>).MakeGenericType(types);
                var ctor = closedDictionaryType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(IDictionary), types[1] }, null);
                return ctor.Invoke(new object[] { dictionary, child });
            }
            else
            {
                // The key is found by reference comparison with the stored value, not Equals.
                // SingleOrDefault throws if the same object is stored under two keys.
                Func<object> getKey = () => dictionary.Keys.Cast<object>().SingleOrDefault(k => dictionary[k] == child);

                Action<object> setKey = (newKey) =>
                {
                    var oldKey = getKey();

                    if (getKey() != null)
                    {
                        dictionary.Remove(oldKey);
                    }

                    // The indexer adds or overwrites, so renaming to a key that already exists
                    // replaces that entry.
                    dictionary[newKey] = child;
                };
                return child.AttachProperty<object>("Key", getKey, setKey);
            }
        }

        public static bool ContainsKey(this IDictionary dictionary, object key)
        {
            var keyType = dictionary.GetKeyType();
            return dictionary.Contains(keyType.Convert(key));
        }

        public static Type GetKeyType(this IDictionary dictionary)
        {
            // Non-generic dictionaries such as Hashtable have no generic arguments, so they report
            // object.
            return dictionary.GetType().GetGenericArguments().ElementAtOrDefault(0) ?? typeof(object);
        }

        public static Type GetValueType(this IDictionary dictionary)
        {
            return dictionary.GetType().GetGenericArguments().ElementAtOrDefault(1) ?? typeof(object);
        }

        public static void ConvertAndAdd(this IDictionary dictionary, object key, object value)
        {
            key = GetKeyType(dictionary).Convert(key);
            value = GetValueType(dictionary).Convert(value);
            dictionary[key] = value;
        }
    }
}
