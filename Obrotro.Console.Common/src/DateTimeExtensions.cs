using System;

namespace Obrotro.Console.Common
{
    /// <summary> 
    /// Provides some utility methods for System.DateTime. 
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary> 
        /// Retrieves a human-readable date and time. 
        /// </summary>
        /// <param name="dateTime">The date and time to convert to a human-readable string format.</param>
        /// <returns> 
        /// A string containing the date, time, hours, minutes, and seconds. 
        /// </returns>
        public static string AsString(this DateTime dateTime)
        {
            // Uses the current culture's formats, so the text differs between machines and is for
            // display only.
            return String.Format("{0} : {1}", dateTime.ToShortDateString(), dateTime.ToLongTimeString());
        }

        /// <summary>
        /// Returns a DateTime pointing to the start of the day.
        /// </summary>
        public static DateTime StartOfDay(this DateTime input)
        {
            // Keeps Kind, so a UTC time stays UTC. 14:30 on a day becomes 00:00 on that day.
            return new DateTime(input.Year, input.Month, input.Day, 0, 0, 0, input.Kind);
        }
    }
}
