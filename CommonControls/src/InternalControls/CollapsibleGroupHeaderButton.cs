/*
 * A toggle button carrying a RenderFocused flag for its style to use, with its own default style
 * key so that style is looked up by this type.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Obrotro.Console.CommonControls.InternalControls
{
    public class CollapsibleGroupHeaderButton : ToggleButton
    {
        /// <summary>
        /// Defaults to false. Nothing in this class reads it, so it takes effect only through
        /// whatever style or template binds to it.
        /// </summary>
        public static readonly DependencyProperty RenderFocusedProperty =
            DependencyProperty.Register("RenderFocused", typeof (bool), typeof (CollapsibleGroupHeaderButton),
                                        new PropertyMetadata(false));

        static CollapsibleGroupHeaderButton()
        {
            // Makes WPF look up the default style keyed by this type instead of ToggleButton's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (CollapsibleGroupHeaderButton),
                                                     new FrameworkPropertyMetadata(typeof (CollapsibleGroupHeaderButton)));
        }

        public bool RenderFocused
        {
            get { return (bool) GetValue(RenderFocusedProperty); }
            set { SetValue(RenderFocusedProperty, value); }
        }
    }
}
