using System;

namespace Obrotro.Console.CommonControls.Tools
{
    public static class ScreenReaderTools
    {
        /// <summary>
        /// Given a string which contains a string with the access key marked with an underscore
        /// separately this will extract that key and return.
        /// </summary>
        /// <returns>Returns the string that is the access key, or the empty string is there is no access key.</returns>
        public static string GetAccessKey(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            int indexOfAccessKey = value.IndexOf('_');
            if (indexOfAccessKey < 0 || indexOfAccessKey >= value.Length - 1)
            {
                return string.Empty;
            }

            // Returns the one character after the first underscore. For example, "_Save" gives
            // "S". A trailing underscore gives the empty string.
            return value.Substring(indexOfAccessKey + 1, 1);
        }

        /// <summary>
        /// Given a string with an access key marked with underscore will remove the
        /// underscore and return that text.
        /// </summary>
        public static string GetCleanText(object value)
        {
            if (value == null) return string.Empty;
            string text = value.ToString();
            // Removes every underscore, not only the access-key marker. For example, "Save_As_x"
            // gives "SaveAsx".
            text = text.Replace("_", string.Empty);
            return text;
        }
    }
}
