using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obrotro.Console.CommonControls.Converters {
    /// <summary>
    /// Converts an enum entry to a visibility entry.
    /// </summary>
    public class EnumToVisibilityConverter : IValueConverter {
        /// <summary>
        /// Converts an enum value (bound in the XAML) to a visiblity value.
        /// The parameter in the XAML tells us whether we're always True, or
        /// True only for a specific enum entry.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Throws while the bound value is null, for example before the source resolves.
            if (value == null) {
                throw new ArgumentNullException("value");
            }

            Enum e = value as Enum;
            if (e == null) {
                throw new ArgumentException("Value must be an enum", "value");
            } 

            if (parameter == null) {
                throw new ArgumentNullException("parameter");
            }

            string paramString = parameter as string;
            // The parameter must be a non-empty string naming one enum entry.
            if (String.IsNullOrEmpty(paramString)) {
                throw new ArgumentException("Parameter must be an string", "parameter");
            }

            // Case-sensitive match on the entry name. A combined flags value such as "A, B" never
            // matches a single name. A mismatch gives Hidden, so the element keeps its layout
            // space.
            return e.ToString().Equals(paramString) ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Always null, so write-back carries no value.
            return null;
        }
    }
}
