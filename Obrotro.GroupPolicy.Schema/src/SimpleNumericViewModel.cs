using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleNumericEdit"/>: the setting's number. An enumeration value
    /// (templates name this editor for those too) is edited by its number.
    /// </summary>
    public class SimpleNumericViewModel : SettingViewModel
    {
        public SimpleNumericViewModel(object dataObject)
            : base(dataObject)
        {
        }

        public int Value
        {
            get { return Convert.ToInt32(ParameterValue, CultureInfo.InvariantCulture); }
            set { ParameterValue = ParameterType.IsEnum ? Enum.ToObject(ParameterType, value) : value; }
        }

        /// <summary>
        /// Lets digits in, and a minus sign only at the start of the text (-1 marks a disabled value).
        /// </summary>
        public static void PreviewTextInput(int caretIndex, TextCompositionEventArgs e)
        {
            if (caretIndex == 0 && e.Text == "-")
                return;
            e.Handled = !IsDigits(e.Text);
        }

        /// <summary>
        /// True for a whole number: an optional leading minus sign, then digits only.
        /// </summary>
        public static bool IsTextValid(string text)
        {
            return IsDigits(text.StartsWith("-", StringComparison.Ordinal) ? text.Substring(1) : text);
        }

        private static bool IsDigits(string text)
        {
            return text.Length > 0 && text.All(c => c >= '0' && c <= '9');
        }
    }
}
