/*
 * A templated control that carries an error view model and a refresh command as dependency
 * properties for its style to bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.ErrorHandling
{
    public class InPageErrorControl : Control
    {
        public static readonly DependencyProperty RefreshCommandProperty;
        public static readonly DependencyProperty ErrorInfoProperty;

        /// <summary>
        /// Registers both properties with a null default and points the default style key at this
        /// type, so the theme style keyed by InPageErrorControl supplies the visual tree.
        /// </summary>
        static InPageErrorControl()
        {
            RefreshCommandProperty
                = DependencyProperty.Register(
                    "RefreshCommand",
                    typeof(ICommand),
                    typeof(InPageErrorControl),
                    new UIPropertyMetadata(null));

            ErrorInfoProperty
                = DependencyProperty.Register(
                    "ErrorInfo",
                    typeof(ErrorViewModel),
                    typeof(InPageErrorControl),
                    new UIPropertyMetadata(null));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(InPageErrorControl), new FrameworkPropertyMetadata(typeof(InPageErrorControl)));
        }

        public ICommand RefreshCommand
        {
            get
            {
                // The wrappers go through GetValue and SetValue, so bindings and styles set on the
                // dependency property take effect.
                return (ICommand)GetValue(RefreshCommandProperty);
            }
            set
            {
                SetValue(RefreshCommandProperty, value);
            }
        }

        public ErrorViewModel ErrorInfo
        {
            get
            {
                return (ErrorViewModel)GetValue(ErrorInfoProperty);
            }
            set
            {
                SetValue(ErrorInfoProperty, value);
            }
        }
    }
}
