using System;
using System.Globalization;
using System.Windows.Data;

namespace Obrotro.Console.CommonControls.Converters {
    /// <summary>
    /// Inverts a boolean, be that two-way converting or not.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter {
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
            return !(bool)value;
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
            // Symmetric with Convert, so two-way bindings round-trip.
            return !(bool)value;
        }
    }
}
