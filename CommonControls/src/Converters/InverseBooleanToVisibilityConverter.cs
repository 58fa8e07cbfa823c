using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obrotro.Console.CommonControls.Converters {
    /// <summary>
    /// Inverts a boolean to a visibility enum.
    /// 
    /// Needed because we need to use this with MultiConverters...
    /// </summary>
    public class InverseBooleanToVisibilityConverter : IValueConverter {
        /// <summary>
        /// Converts it.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The cast throws on null or on a non-bool value.
            var source = (bool)value;
            if (source) {
                // True collapses the element, so it takes no layout space.
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// Converts it back.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Both Hidden and Collapsed map back to true, so only Visible and Collapsed round-trip
            // exactly.
            var source = (Visibility)value;
            return source != Visibility.Visible;
        }
    }
}
