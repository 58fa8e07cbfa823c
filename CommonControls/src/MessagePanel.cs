/*
 * Lets a style show any content beside a message dialog icon, which is picked through one
 * dependency property; the look comes from the default style keyed to this type.
 */
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.CommonControls.Services;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Shows its content as a message next to one of the message dialog icons.
    /// </summary>
    public class MessagePanel : ContentControl
    {
        /// <summary>
        /// The default is the Message icon, so a panel with no icon set still shows one.
        /// </summary>
        public static readonly DependencyProperty MessageIconProperty = DependencyProperty.Register(
            "MessageIcon", typeof(MessageDialogIcon), typeof(MessagePanel), new UIPropertyMetadata(MessageDialogIcon.Message));

        static MessagePanel()
        {
            // Lookup of the default template goes to this type's own style in Generic.xaml, not to
            // ContentControl's style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MessagePanel), new FrameworkPropertyMetadata(typeof(MessagePanel)));
        }

        public MessageDialogIcon MessageIcon
        {
            get { return (MessageDialogIcon)GetValue(MessageIconProperty); }
            set { SetValue(MessageIconProperty, value); }
        }
    }
}
