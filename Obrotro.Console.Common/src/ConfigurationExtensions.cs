using System.Configuration;
using System.Linq;

namespace Obrotro.Console.Common
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// Gets the value of the specified key from the appSettings section of the specified configuration object.
        /// If the key does not exist in the section the specified defaultValue is returned.
        /// </summary>
        /// <param name="appConfig">The configuration object to query.</param>
        /// <param name="key">The key to look up.</param>
        /// <param name="defaultValue">The default value to return if key does not exist.</param>
        /// <returns></returns>
        public static string GetAppSetting(this Configuration appConfig, string key, string defaultValue)
        {
            // Keys match ordinally and case sensitively, so "Timeout" does not find "timeout". The
            // first matching entry wins.
            var setting = appConfig.AppSettings.Settings.OfType<KeyValueConfigurationElement>().FirstOrDefault(x => string.Equals(x.Key, key));
            if (setting == null)
            {
                // Only a missing key gives the default. A key present with an empty value returns
                // "".
                return defaultValue;
            }

            return setting.Value;
        }

        /// <summary>
        /// Gets the boolean value of the specified key from the appSettings section of the specified configuration object.
        /// </summary>
        /// <param name="appConfig">The configuration object to query.</param>
        /// <param name="key">The key to look up.</param>
        /// <param name="defaultValue">The default value to return if key does not exist.</param>
        /// <returns></returns>
        public static bool GetBooleanAppSetting(this Configuration appConfig, string key, bool defaultValue)
        {
            var setting = appConfig.GetAppSetting(key, null);
            if (setting == null)
            {
                return defaultValue;
            }

            bool outBoolean;
            // Accepts "true" or "false" in any case, with surrounding whitespace.
            if (bool.TryParse(setting, out outBoolean))
            {
                return outBoolean;
            }

            int outInt32;
            // A numeric fallback: "0" is false, while "1" or "-5" is true. Anything else, such as
            // "yes", gives the default.
            if (int.TryParse(setting, out outInt32))
            {
                return outInt32 != 0;
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets an integer from the appSettings
        /// </summary>
        /// <param name="appConfig">The configuration object to query.</param>
        /// <param name="key">The key to look up.</param>
        /// <param name="defaultValue">The default value to return if key does not exist.</param>
        /// <returns></returns>
        public static int GetIntegerAppSetting(this Configuration appConfig, string key, int defaultValue)
        {
            var appSetting = appConfig.GetAppSetting(key, null);
            if (appSetting == null)
            {
                return defaultValue;
            }

            int outInt32;
            // Text that is not an int, or out of int range such as "3000000000", gives the
            // default.
            if (int.TryParse(appSetting, out outInt32))
            {
                return outInt32;
            }

            return defaultValue;
        }
    }
}
