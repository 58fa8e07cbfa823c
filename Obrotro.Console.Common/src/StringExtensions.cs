namespace Obrotro.Console.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Trims the text; null gives an empty string.
        /// </summary>
        public static string NullSafeTrim(this string value)
        {
            return value == null ? string.Empty : value.Trim();
        }
    }
}
