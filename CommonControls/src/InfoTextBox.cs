/*
 * Registers an InfoText hint property and points the default style key at this class, so its look,
 * including when the hint appears, comes from a theme style keyed by InfoTextBox.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A text box that shows a hint while it is empty.
    /// </summary>
    public class InfoTextBox : TextBox
    {
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty InfoTextProperty = DependencyProperty.Register(
            "InfoText", typeof(string), typeof(InfoTextBox), new UIPropertyMetadata(string.Empty));

        static InfoTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InfoTextBox), new FrameworkPropertyMetadata(typeof(InfoTextBox)));
        }

        public string InfoText
        {
            get { return (string)GetValue(InfoTextProperty); }
            set { SetValue(InfoTextProperty, value); }
        }
    }
}
