using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Obrotro.GroupPolicy.DataModel
{
    internal static class ResourceManagerExtensions
    {
        /// <summary>
        /// The text of the first manager that holds the key, or null when none does.
        /// </summary>
        public static string GetString(this IEnumerable<ResourceManager> managers, string key)
        {
            return managers.Select(m => m.GetString(key)).FirstOrDefault(s => s != null);
        }

        /// <summary>
        /// The text keyed by the type's name and the key ("Type_Key"), else by its full name.
        /// </summary>
        public static string GetString(this IEnumerable<ResourceManager> managers, Type type, string key)
        {
            return managers.GetString(type.Name + "_" + key) ?? managers.GetString(type.FullName + "_" + key);
        }
    }
}
