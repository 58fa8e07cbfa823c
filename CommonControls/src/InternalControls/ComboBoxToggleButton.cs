/*
 * A toggle button with an IsEditableStyle flag, defaulting to false. It keeps ToggleButton's
 * default style key, so its look comes from whatever style is assigned to it.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Obrotro.Console.CommonControls.InternalControls
{
    public class ComboBoxToggleButton : ToggleButton
    {
        public static readonly DependencyProperty IsEditableStyleProperty = DependencyProperty.Register(
            "IsEditableStyle",
            typeof (bool),
            typeof (
                ComboBoxToggleButton),
            new UIPropertyMetadata(
                false));

        public bool IsEditableStyle
        {
            get { return (bool) GetValue(IsEditableStyleProperty); }
            set { SetValue(IsEditableStyleProperty, value); }
        }
    }
}
