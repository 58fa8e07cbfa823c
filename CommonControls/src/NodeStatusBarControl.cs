/*
 * Content control with no behaviour of its own; its static constructor makes WPF look up its
 * default style under this type rather than ContentControl.
 */
namespace Obrotro.Console.CommonControls
{
    using System.Windows;
    using System.Windows.Controls;

    public class NodeStatusBarControl : ContentControl
    {
        static NodeStatusBarControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NodeStatusBarControl), new FrameworkPropertyMetadata(typeof(NodeStatusBarControl)));
        }
    }
}
