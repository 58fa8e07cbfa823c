/*
 * Makes WPF look up a theme style keyed to DownArrowButton instead of the base class style.
 */
using System.Windows;

namespace Obrotro.GroupPolicy.Schema
{
    public sealed class DownArrowButton : GraphicalButtonBase
    {
        static DownArrowButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DownArrowButton), new FrameworkPropertyMetadata(typeof(DownArrowButton)));
        }
    }
}
