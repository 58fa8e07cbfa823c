using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// Icon to be displayed in ErrorInfo control.
    /// </summary>
    public class ErrorIcon : Control {
        static ErrorIcon() {
            // Makes the theme style keyed on ErrorIcon apply instead of the Control style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ErrorIcon),
                new FrameworkPropertyMetadata(typeof(ErrorIcon)));
        }
    }
}
