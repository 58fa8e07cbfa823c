/*
 * Makes WPF look up a theme style keyed to RemoveItemButton instead of the base class style.
 */
using System.Windows;

namespace Obrotro.GroupPolicy.Schema
{
    public sealed class RemoveItemButton : GraphicalButtonBase
    {
        static RemoveItemButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RemoveItemButton), new FrameworkPropertyMetadata(typeof(RemoveItemButton)));
        }
    }
}
