using System;

namespace Obrotro.Console.Common
{
    public static class EnumExtensions
    {
        /// <summary>
        /// True for a value the enum does not define and for its member named Unknown.
        /// </summary>
        public static bool IsUnknownValue(this Enum value)
        {
            return !Enum.IsDefined(value.GetType(), value) || string.Equals(value.ToString(), "Unknown", StringComparison.Ordinal);
        }
    }
}
