/*
 * A button exposing main text, supplemental text, a LargeSlabButtonStyle variant and an icon for
 * its template to display. It registers its own default style key. The class holds no behaviour
 * beyond storing these values.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    public class LargeSlabButton : Button
    {
        /// <summary>
        /// Defaults to null, which leaves the template nothing to show for this text.
        /// </summary>
        public static readonly DependencyProperty MainTextProperty = DependencyProperty.Register("MainText",
                                                                                                 typeof (string),
                                                                                                 typeof (LargeSlabButton),
                                                                                                 new UIPropertyMetadata(
                                                                                                     null));

        /// <summary>
        /// Secondary text, also null by default.
        /// </summary>
        public static readonly DependencyProperty SupplementalTextProperty = DependencyProperty.Register(
            "SupplementalText",
            typeof (string),
            typeof (LargeSlabButton),
            new UIPropertyMetadata(
                null));

        /// <summary>
        /// Defaults to LargeSlabButtonStyle.PrimaryComponent when no variant is set.
        /// </summary>
        public static readonly DependencyProperty ButtonStyleProperty = DependencyProperty.Register(
            "ButtonStyle",
            typeof (LargeSlabButtonStyle),
            typeof (LargeSlabButton),
            new UIPropertyMetadata(
                LargeSlabButtonStyle.PrimaryComponent));

        /// <summary>
        /// Typed as object, so any value is accepted and its presentation is left to the template.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof (object),
                                                                                             typeof (LargeSlabButton),
                                                                                             new UIPropertyMetadata(null));

        static LargeSlabButton()
        {
            // Makes WPF look up the default style keyed by this type instead of Button's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (LargeSlabButton),
                                                     new FrameworkPropertyMetadata(typeof (LargeSlabButton)));
        }

        public string MainText
        {
            get { return (string) GetValue(MainTextProperty); }
            set { SetValue(MainTextProperty, value); }
        }

        public string SupplementalText
        {
            get { return (string) GetValue(SupplementalTextProperty); }
            set { SetValue(SupplementalTextProperty, value); }
        }

        public LargeSlabButtonStyle ButtonStyle
        {
            get { return (LargeSlabButtonStyle) GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }

        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
    }
}
