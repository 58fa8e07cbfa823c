namespace Obrotro.GroupPolicy.Management.StudioUI.Services
{
    using System.Collections.Generic;

    public static class ContextExtension
    {
        /// <summary>
        /// Gets the value of a certain type stored under a key, or the given default
        /// </summary>
        /// <typeparam name="T">Class type</typeparam>
        /// <param name="dictionary">Dictionary to extend</param>
        /// <param name="key">Key to look up</param>
        /// <param name="value">Value to use when the key is missing</param>
        public static T GetValue<T>(this IDictionary<string, object> dictionary, string key, T value)
        {
            // A null dictionary or a missing key yields the default. A stored value of another
            // type throws InvalidCastException; a stored null throws NullReferenceException when T
            // is a non-nullable value type.
            return dictionary == null || !dictionary.ContainsKey(key) ? // if no key in dictionary
                value : // use value provided
                (T)dictionary[key]; // else extract from dictionary
        }
    }
}
