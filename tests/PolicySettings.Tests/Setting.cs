using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;

namespace PolicySettings.Tests
{
    /// <summary>
    /// Reaches a setting the way the data model does: by reflection over its public surface, and its
    /// texts through every embedded .resources of its assembly.
    /// </summary>
    internal static class Setting
    {
        public static void Set(object setting, string property, object value)
        {
            PropertyInfo info = setting.GetType().GetProperty(property);
            if (value != null && !info.PropertyType.IsInstanceOfType(value))
            {
                value = info.PropertyType.IsEnum ? Enum.Parse(info.PropertyType, (string)value) : Convert.ChangeType(value, info.PropertyType);
            }
            Unwrap(() => info.SetValue(setting, value, null));
        }

        public static object Get(object setting, string property)
        {
            return setting.GetType().GetProperty(property).GetValue(setting, null);
        }

        public static void Validate(object setting)
        {
            Unwrap(() => setting.GetType().GetMethod("Validate").Invoke(setting, null));
        }

        /// <summary>Sets State to the named member of the setting's own state enum, then Value.</summary>
        public static object Make(Type type, string state, object value)
        {
            object setting = Activator.CreateInstance(type);
            Set(setting, "State", state);
            if (value != null)
            {
                Set(setting, "Value", value);
            }
            return setting;
        }

        /// <summary>The text under the key in any of the assembly's embedded resources.</summary>
        public static string Text(Type type, string key)
        {
            return Managers(type.Assembly).Select(m => m.GetString(key)).FirstOrDefault(s => s != null);
        }

        public static ResourceManager[] Managers(Assembly assembly)
        {
            return assembly.GetManifestResourceNames()
                .Where(n => n.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                .Select(n => new ResourceManager(n.Substring(0, n.Length - ".resources".Length), assembly) { IgnoreCase = true })
                .ToArray();
        }

        private static void Unwrap(Action action)
        {
            try
            {
                action();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
