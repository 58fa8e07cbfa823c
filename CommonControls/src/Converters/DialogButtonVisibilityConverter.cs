using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obrotro.Console.CommonControls.Converters
{
    /// <summary>
    /// Shows a dialog button when the bound <see cref="DialogContentControlButton"/> value holds
    /// the button named by the parameter, e.g. "Ok" is shown for Ok, OkCancel and RetryOkCancel.
    /// </summary>
    public class DialogButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DialogContentControlButton))
            {
                return Visibility.Collapsed;
            }

            var button = (DialogContentControlButton)Enum.Parse(typeof(DialogContentControlButton), (string)parameter);
            return ((DialogContentControlButton)value & button) == button ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
