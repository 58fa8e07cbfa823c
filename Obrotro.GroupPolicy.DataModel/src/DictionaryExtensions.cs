/*
 * Returns the dictionary's value for a key, or default(TValue), such as null or 0, when the key is
 * absent.
 */
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.DataModel
{
    internal static class DictionaryExtensions
    {
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue result;
            dictionary.TryGetValue(key, out result);
            return result;
        }
    }
}
