/*
 * Makes WPF look up a theme style keyed to UpArrowButton instead of the base style.
 */
using System.Windows;

namespace Obrotro.GroupPolicy.Schema
{
    public sealed class UpArrowButton : GraphicalButtonBase
    {
        static UpArrowButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UpArrowButton), new FrameworkPropertyMetadata(typeof(UpArrowButton)));
        }
    }
}
