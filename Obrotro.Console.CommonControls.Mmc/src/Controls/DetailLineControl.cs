/*
 * A templated WPF control with four bindable dependency properties: two string labels, a markup
 * flag and a link command. Its look comes from the default style keyed to its own type. Each CLR
 * property only reads or writes its backing dependency property, so styles and bindings see every
 * change.
 */
namespace Obrotro.Console.CommonControls.Mmc.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class DetailLineControl : Control
    {
        /// <summary>
        /// Both labels default to null and TextIsMarkup defaults to false. These are the values a
        /// template sees until a binding or setter supplies one.
        /// </summary>
        public static readonly DependencyProperty FieldLabelProperty =
            DependencyProperty.Register("FieldLabel", typeof(string), typeof(DetailLineControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty DataLabelProperty =
            DependencyProperty.Register("DataLabel", typeof(string), typeof(DetailLineControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty TextIsMarkupProperty =
            DependencyProperty.Register("TextIsMarkup", typeof(bool), typeof(DetailLineControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty LinkCommandProperty =
            DependencyProperty.Register("LinkCommand", typeof(ICommand), typeof(DetailLineControl), new UIPropertyMetadata(null));

        static DetailLineControl()
        {
            // Without this override the control would use the Control base style and have no
            // template, so nothing would render.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DetailLineControl), new FrameworkPropertyMetadata(typeof(DetailLineControl)));
        }

        public string FieldLabel
        {
            get { return (string)GetValue(FieldLabelProperty); }
            set { SetValue(FieldLabelProperty, value); }
        }

        public string DataLabel
        {
            get { return (string)GetValue(DataLabelProperty); }
            set { SetValue(DataLabelProperty, value); }
        }

        public bool TextIsMarkup
        {
            get { return (bool)GetValue(TextIsMarkupProperty); }
            set { SetValue(TextIsMarkupProperty, value); }
        }

        public ICommand LinkCommand
        {
            get { return (ICommand)GetValue(LinkCommandProperty); }
            set { SetValue(LinkCommandProperty, value); }
        }
    }
}
