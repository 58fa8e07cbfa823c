/*
 * Makes WPF look up a theme style keyed to EditItemButton instead of the base class style.
 */
using System.Windows;

namespace Obrotro.GroupPolicy.Schema
{
    public sealed class EditItemButton : GraphicalButtonBase
    {
        static EditItemButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EditItemButton), new FrameworkPropertyMetadata(typeof(EditItemButton)));
        }
    }
}
