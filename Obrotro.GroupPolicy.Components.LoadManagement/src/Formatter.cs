/*
 * Turns a setting's value string into display text: -1 gives the shared disabled text, and any
 * other integer is placed into the caller's format string.
 */
using Obrotro.GroupPolicy.Components.LoadManagement.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
namespace Obrotro.GroupPolicy.Components.LoadManagement
{
    internal static class Formatter
    {
        public static string Convert(string format, string value)
        {
            // Int32.Parse throws on null, non-numeric or out-of-range text.
            Int32 intValue = Int32.Parse(value);

            if (intValue == -1)
            {
                return Resources.Disabled;
            }
            else
            {
                return string.Format(format, intValue);
            }
        }
    }
}
