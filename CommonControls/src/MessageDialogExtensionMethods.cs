using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Extension methods that route every dialog through the IMessageDialog and IDialogHost
    /// resolved from the caller's Unity container, so a dialog opens over whatever host that
    /// container registers.
    /// </summary>
    public static class MessageDialogExtensionMethods
    {
        /// <summary>
        /// Resolved on every call rather than cached, so a registration replaced in the container
        /// takes effect on the next dialog.
        /// </summary>
        private static IMessageDialog GetMessageDialog(IUsesUnityContainer container)
        {
            return container.Container.Resolve<IMessageDialog>();
        }

        /// <summary>
        /// Resolved fresh each time, like the message dialog, so the host in use is the one
        /// registered when the dialog is shown.
        /// </summary>
        private static IDialogHost GetDialogHost(IUsesUnityContainer container)
        {
            return container.Container.Resolve<IDialogHost>();
        }

        /// <summary>ShowWarningMessage shows a warning message using the normal MessageDialog, which means
        /// that the message will show up in the correct window.</summary>
        public static void ShowWarningMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            GetMessageDialog(container).ShowWarning(GetDialogHost(container), message);
        }

        /// <summary>ShowWarningMessage shows a warning message using the normal MessageDialog, which means
        /// that the message will show up in the correct window.</summary>
        public static void ShowWarningMessage(this IUsesUnityContainer container, Exception exception)
        {
            GetMessageDialog(container).ShowWarning(GetDialogHost(container), exception);
        }

        /// <summary>ShowErrorMessage shows an error message using the normal MessageDialog, which means
        /// that the message will show up in the correct window.</summary>
        public static void ShowErrorMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            GetMessageDialog(container).ShowError(GetDialogHost(container), message);
        }

        /// <summary>ShowErrorMessage shows an exception as an error message using the normal MessageDialog,
        /// which means that the message will show up in the correct window.</summary>
        public static void ShowErrorMessage(this IUsesUnityContainer container, Exception exception)
        {
            GetMessageDialog(container).ShowError(GetDialogHost(container), exception);
        }

        /// <summary>ShowErrorMessages shows an error collection as an error message using the normal
        /// MessageDialog, which means that the message will show up in the correct window.</summary>
        public static void ShowErrorMessages(this IUsesUnityContainer container, UIErrorCollection errors)
        {
            // A lone exception goes to the exception overload so the dialog can treat it as an
            // exception rather than as flattened text.
            if (errors.ErrorIsException)
            {
                container.ShowErrorMessage(errors.ErrorException);
                return;
            }

            // Joins the messages with a line break between them and none at the end. For example,
            // "A" and "B" give "A", newline, "B". An empty collection gives an empty message.
            StringBuilder errorText = new StringBuilder();
            bool isFirst = true;
            foreach (string error in errors)
            {
                // The separator is added before every entry except the first, which avoids a
                // trailing blank line.
                if (!isFirst)
                {
                    errorText.AppendLine();
                }
                errorText.Append(error);
                isFirst = false;
            }

            container.ShowErrorMessage(errorText.ToString());
        }

        /// <summary>ShowQuestionMessage shows a question message using the normal MessageDialog, which means
        /// that the message will show up in the correct window.</summary>
        public static bool ShowQuestionMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            return GetMessageDialog(container).ShowQuestion(GetDialogHost(container), message);
        }

        /// <summary>
        /// ShowMessage shows a standard message using the normal MessageDialog.
        /// </summary>
        public static void ShowMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            GetMessageDialog(container).ShowMessage(GetDialogHost(container), message);
        }

        /// <summary>
        /// ShowMessage shows a message with the given parameters.
        /// </summary>
        public static int ShowMessage(this IUsesUnityContainer container, MessageDialogIcon icon, [Localizable(true)] object message, [Localizable(true)] IEnumerable<string> buttons, int defaultButton)
        {
            return GetMessageDialog(container).ShowMessage(GetDialogHost(container), icon, message, buttons, defaultButton);
        }

        /// <summary>
        /// ShowSuccessMessage shows a success message using the normal MessageDialog.
        /// </summary>
        public static void ShowSuccessMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            GetMessageDialog(container).ShowSuccessMessage(GetDialogHost(container), message);
        }

        /// <summary>
        /// ShowOkCancelMessage shows a ok/cancel question message using the normal MessageDialog.
        /// </summary>
        public static MessageDialogButton ShowOkCancelMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            return GetMessageDialog(container).ShowOkCancelMessage(GetDialogHost(container), message);
        }

        /// <summary>
        /// ShowOkCancelMessage shows a ok/cancel question message using the normal MessageDialog.
        /// </summary>
        /// <param name="customButtonText">The text to display for the custom button</param>
        /// <param name="customButtonHandler">The delegate method to call when the custom button is clicked. True will close the dialog, False will keep the dialog open</param>
        public static MessageDialogButton ShowOkCancelMessage(this IUsesUnityContainer container, [Localizable(true)] object message, [Localizable(true)] string customButtonText, Func<bool> customButtonHandler)
        {
            return GetMessageDialog(container).ShowOkCancelMessage(GetDialogHost(container), message, customButtonText, customButtonHandler);
        }

        /// <summary>
        /// ShowRetryOkCancelMessage shows a retry/ok/cancel question message using the normal MessageDialog.
        /// </summary>
        public static MessageDialogButton ShowRetryOkCancelMessage(this IUsesUnityContainer container, [Localizable(true)] object message)
        {
            return GetMessageDialog(container).ShowRetryOkCancelMessage(GetDialogHost(container), message);
        }

        /// <summary>Show shows the specified wizard using the normal MessageDialog, which means that
        /// the wizard will be shown in the correct dialog host.</summary>
        public static bool Show(this IUsesUnityContainer container, WizardBaseViewModel wizard)
        {
            return GetMessageDialog(container).Show(GetDialogHost(container), wizard);
        }

        /// <summary>Show shows the specified view using the normal MessageDialog, which means that
        /// the view will be shown in the correct dialog host.</summary>
        public static bool Show(this IUsesUnityContainer container, PropertyBaseViewModel propertyDialog)
        {
            return GetMessageDialog(container).Show(GetDialogHost(container), propertyDialog);
        }

        /// <summary>
        /// Windows Forms common dialogs go straight to the dialog host and skip the message dialog.
        /// Any handling the message dialog applies to other dialogs does not apply here.
        /// </summary>
        public static bool Show(this IUsesUnityContainer container, System.Windows.Forms.CommonDialog dialog)
        {
            return GetDialogHost(container).ShowDialog(dialog);
        }

        /// <summary>Show shows the specified view using the normal MessageDialog, which means that
        /// the view will be shown in the correct dialog host.</summary>
        public static bool Show(this IUsesUnityContainer container, WindowBaseViewModel dialogContent)
        {
            return GetMessageDialog(container).Show(GetDialogHost(container), dialogContent);
        }

        /// <summary>Show shows the specified view using the normal MessageDialog, which means that
        /// the view will be shown in the correct dialog host.</summary>
        public static bool Show(this IUsesUnityContainer container, SaveFileViewModel saveFileViewModel)
        {
            return GetMessageDialog(container).Show(GetDialogHost(container), saveFileViewModel);
        }

        /// <summary>Show shows the specified view using the normal MessageDialog, which means that
        /// the view will be shown in the correct dialog host.</summary>
        public static bool Show(this IUsesUnityContainer container, FolderBrowserViewModel folderBrowserView)
        {
            return GetMessageDialog(container).Show(GetDialogHost(container), folderBrowserView);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action operation)
        {
            // Every ShowProgressWindow overload forwards to the matching overload on the message
            // dialog. Only the operation's signature and the optional title differ between them.
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action operation, [Localizable(true)] string title)
        {
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation, title);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action<IProgressReporter> operation)
        {
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action<IProgressReporter> operation, [Localizable(true)] string title)
        {
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation, title);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, ProgressDisplay.ProgressWindowOperation operation)
        {
            // Takes a prebuilt ProgressWindowOperation, which lets the caller control buttons,
            // details and cancellation directly.
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action<IProgressReporter, Canceller> operation)
        {
            // With the Canceller overloads, the operation receives a canceller it can poll to stop
            // when the user asks.
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation);
        }

        /// <summary>Shows the specified operation in a progress display window</summary>
        /// <param name="operation">The operation to perform</param>
        public static bool ShowProgressWindow(this IUsesUnityContainer container, Action<IProgressReporter, Canceller> operation, [Localizable(true)] string title)
        {
            return GetMessageDialog(container).ShowProgressWindow(GetDialogHost(container), operation, title);
        }
    }
}
