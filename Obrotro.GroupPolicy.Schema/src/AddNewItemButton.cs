/*
 * Makes WPF look up a theme style keyed to AddNewItemButton instead of the base class style.
 */
using System.Windows;

namespace Obrotro.GroupPolicy.Schema
{
    public sealed class AddNewItemButton : GraphicalButtonBase
    {
        static AddNewItemButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AddNewItemButton), new FrameworkPropertyMetadata(typeof(AddNewItemButton)));
        }
    }
}
