/*
 * Attached property that forwards WPF validation errors on an element to an ICommand. Setting
 * HandlerCommand subscribes the element to Validation.Error, and clearing it back to null
 * unsubscribes. Each raised error runs the element's current command, passing the
 * ValidationErrorEventArgs as the parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors
{
    public class ValidationErrorToCommand
    {
        public static readonly DependencyProperty HandlerCommandProperty =
            DependencyProperty.RegisterAttached("HandlerCommand", typeof (ICommand), typeof (ValidationErrorToCommand),
                                                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None,
                                                                              OnHandlerCommandChanged));

        static void OnHandlerCommandChanged(DependencyObject dependencyObject,
                                            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // When one command replaces another, both values are non-null, so the handler is
            // removed and then added again; this keeps a single subscription per element.
            if (dependencyPropertyChangedEventArgs.OldValue != null)
            {
                Validation.RemoveErrorHandler(dependencyObject, OnErrorRaised);
            }

            if (dependencyPropertyChangedEventArgs.NewValue != null)
            {
                Validation.AddErrorHandler(dependencyObject, OnErrorRaised);
            }
        }

        static void OnErrorRaised(object sender, ValidationErrorEventArgs e)
        {
            // The command is looked up when the error fires, so a replaced command takes effect
            // without any resubscription.
            var command = GetHandlerCommand((UIElement) sender);
            if (command != null)
            {
                command.Execute(e);
            }
        }

        public static void SetHandlerCommand(UIElement element, ICommand value)
        {
            element.SetValue(HandlerCommandProperty, value);
        }

        public static ICommand GetHandlerCommand(UIElement element)
        {
            return (ICommand) element.GetValue(HandlerCommandProperty);
        }
    }
}
