/*
 * Defines two attached properties, VisualStyle and ColorScheme, each with static get and set
 * accessors. Both are registered with FrameworkPropertyMetadataOptions.Inherits, so a value set on
 * a container flows down the element tree to descendants that set no value of their own.
 */
using System.Windows;
using Obrotro.Console.Chrome;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// Extension properties for common controls
    /// </summary>
    public static class ControlExtension {
        /// <summary>
        /// A descendant with no value of its own reads the nearest ancestor's setting, or Blue when
        /// no ancestor sets one.
        /// </summary>
        public static readonly DependencyProperty VisualStyleProperty =
            DependencyProperty.RegisterAttached(
                "VisualStyle",
                typeof(VisualStyle),
                typeof(ControlExtension),
                new FrameworkPropertyMetadata(VisualStyle.Blue, FrameworkPropertyMetadataOptions.Inherits));

        public static VisualStyle GetVisualStyle(DependencyObject obj) {
            return (VisualStyle)obj.GetValue(VisualStyleProperty);
        }

        public static void SetVisualStyle(DependencyObject obj, VisualStyle value) {
            obj.SetValue(VisualStyleProperty, value);
        }

        /// <summary>
        /// Works like VisualStyle: the nearest ancestor's value is inherited, with Standard as the
        /// fallback.
        /// </summary>
        public static readonly DependencyProperty ColorSchemeProperty =
            DependencyProperty.RegisterAttached(
                "ColorScheme",
                typeof(ColorScheme),
                typeof(ControlExtension),
                new FrameworkPropertyMetadata(ColorScheme.Standard, FrameworkPropertyMetadataOptions.Inherits));

        public static ColorScheme GetColorScheme(DependencyObject obj) {
            return (ColorScheme)obj.GetValue(ColorSchemeProperty);
        }

        public static void SetColorScheme(DependencyObject obj, ColorScheme value) {
            obj.SetValue(ColorSchemeProperty, value);
        }
    }
}
