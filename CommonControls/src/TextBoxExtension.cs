using System;
using System.Windows;
using System.Windows.Controls;


namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// This class (supplements) is used to supplement Textbox 
    /// or PasswordBox controls, to provide
    /// additional functionalities that are not available 
    /// 
    /// </summary>
    public static class TextBoxExtension
    {
        public static bool GetIsMonitoring(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsMonitoringProperty);
        }

        public static void SetIsMonitoring(DependencyObject obj, bool value)
        {
            obj.SetValue(IsMonitoringProperty, value);
        }

        public static bool GetHasPassword(DependencyObject obj)
        {
            return (bool)obj.GetValue(HasPasswordProperty);
        }

        public static void SetHasPassword(DependencyObject obj, bool value)
        {
            obj.SetValue(HasPasswordProperty, value);
        }

        /// <summary>
        /// Only PasswordBox instances are hooked; on any other element setting IsMonitoring has no
        /// effect.
        /// </summary>
        private static void OnIsMonitoringChanged(DependencyObject d,
                                                 DependencyPropertyChangedEventArgs e)
        {
            PasswordBox passwordBox = d as PasswordBox;

            if (passwordBox == null)
            {
                return;
            }

            // Setting IsMonitoring true twice without a false in between would subscribe the
            // handler twice, so PasswordChanged would run twice per keystroke.
            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += PasswordChanged;
            }
            else
            {
                passwordBox.PasswordChanged -= PasswordChanged;
            }
        }

        /// <summary>
        /// HasPassword is only refreshed on a change, so a box that already holds a password when
        /// monitoring starts reads false until the next edit.
        /// </summary>
        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox passwordBox = sender as PasswordBox;

            if (passwordBox == null)
            {
                return;
            }

            // SecurePassword.Length is used, so HasPassword reflects only whether the box is empty
            // and the text is never read into a plain string.
            SetHasPassword(passwordBox, passwordBox.SecurePassword.Length > 0);
        }

        // Using a DependencyProperty as the backing store for IsMonitoring.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsMonitoringProperty =
            DependencyProperty.RegisterAttached("IsMonitoring", typeof(bool), typeof(TextBoxExtension), new UIPropertyMetadata(false, OnIsMonitoringChanged));

        // Using a DependencyProperty as the backing store for HasPassword.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HasPasswordProperty =
            DependencyProperty.RegisterAttached("HasPassword", typeof(bool), typeof(TextBoxExtension), new UIPropertyMetadata(false));
    }
}
