/*
 * A toggle button whose look comes from a theme style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Obrotro.Console.CommonControls
{
    public class ExpanderButton : ToggleButton
    {
        static ExpanderButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExpanderButton), new FrameworkPropertyMetadata(typeof(ExpanderButton)));
        }
    }
}
