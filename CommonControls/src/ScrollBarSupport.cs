/*
 * Defines two attached boolean values, BothScrollBarsVisible and HasRoundedCorners, both false by
 * default. They are registered with Inherits set, so a value set on one element flows down to
 * every descendant in the element tree unless a descendant sets its own. The class has no change
 * callbacks; it only holds the values for code or markup that reads them.
 */
namespace Obrotro.Console.CommonControls
{
    using System.Windows;

    public static class ScrollBarSupport
    {
        public static bool GetBothScrollBarsVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(BothScrollBarsVisibleProperty);
        }

        public static void SetBothScrollBarsVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(BothScrollBarsVisibleProperty, value);
        }

        /// <summary>
        /// Inherited, so setting it once on a container reaches all elements below it.
        /// </summary>
        public static readonly DependencyProperty BothScrollBarsVisibleProperty =
            DependencyProperty.RegisterAttached("BothScrollBarsVisible", typeof(bool), typeof(ScrollBarSupport),
                 new FrameworkPropertyMetadata(false) { Inherits = true });

        public static bool GetHasRoundedCorners(DependencyObject obj)
        {
            return (bool)obj.GetValue(HasRoundedCornersProperty);
        }

        public static void SetHasRoundedCorners(DependencyObject obj, bool value)
        {
            obj.SetValue(HasRoundedCornersProperty, value);
        }

        /// <summary>
        /// Inherited in the same way as BothScrollBarsVisible.
        /// </summary>
        public static readonly DependencyProperty HasRoundedCornersProperty =
            DependencyProperty.RegisterAttached("HasRoundedCorners", typeof(bool), typeof(ScrollBarSupport),
                 new FrameworkPropertyMetadata(false) { Inherits = true });
    }
}
