using System;
using System.Windows;
using System.Windows.Controls;


namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// This class (supplements) TabControl, to provide
    /// additional functionalities that are not available 
    /// in the WPF Toolkit's Tab Control.
    /// </summary>
    public static class TabControlExtension
    {
        /// <summary>
        /// DisableIndent defaults to false, so a tab control only loses its indent when a style or
        /// element sets this attached property to true.
        /// </summary>
        public static bool GetDisableIndent(DependencyObject obj)
        {
            // The cast is unboxing; it relies on the property being registered as bool with a bool
            // default.
            return (bool)obj.GetValue(DisableIndentProperty);
        }

        public static void SetDisableIndent(DependencyObject obj, bool value)
        {
            obj.SetValue(DisableIndentProperty, value);
        }

        // Using a DependencyProperty as the backing store for DisableIndent.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DisableIndentProperty =
            DependencyProperty.RegisterAttached("DisableIndent", typeof(bool), typeof(TabControlExtension), new UIPropertyMetadata(false));
    }
}
