/*
 * Button with no behaviour of its own; its static constructor makes WPF look up its default style
 * under this type.
 */
namespace Obrotro.Console.CommonControls
{
    using System.Windows;
    using System.Windows.Controls;

    public class RemoveButton : Button
    {
        static RemoveButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RemoveButton), new FrameworkPropertyMetadata(typeof(RemoveButton)));
        }
    }
}
