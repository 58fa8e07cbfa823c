using System;
using System.Windows.Threading;
using System.Windows.Forms;
using Obrotro.Console.CommonControls.ProgressDisplay;
using Microsoft.Practices.Unity;
using System.ComponentModel;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.MessageDialog
{
    /// <summary>
    /// Provides dialogs using the standard app appearance. 
    /// </summary>
    public class MessageDialogService : Services.IMessageDialog
    {
        /// <summary>
        /// Constructs a new MessageDialogService that resolves its dependencies from the given container.
        /// </summary>
        public MessageDialogService(IUnityContainer container)
        {
            // Held rather than the dispatcher, so the Dispatcher is resolved fresh on every call.
            Container = container;
        }

        private IUnityContainer Container { get; set; }

        protected void InvokeUntimed(Action action)
        {
            // Resolved once here so the access check and the invoke use the same dispatcher.
            Dispatcher dispatcher = Dispatcher;

            // On the UI thread the action runs directly, because a synchronous Invoke there would
            // be redundant; from other threads the call blocks until the dialog closes.
            if (dispatcher.CheckAccess())
            {
                action.Invoke();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        protected Dispatcher Dispatcher
        {
            get { return Container.Resolve<Dispatcher>(); }
        }

        /// <summary>
        /// Gets or sets the default title text of any dialogs opened from this service.
        /// </summary>
        [Localizable(true)]
        public string DefaultDialogTitle { get; set; }

        /// <summary>
        /// Shows a dialog containing a warning message.
        /// </summary>
        public void ShowWarning(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            Show(dialogHost, message, DialogContentControlButton.Close, Services.MessageDialogIcon.Warning);
        }

        /// <summary>
        /// Shows a dialog containing a warnign message and OK and Cancel buttons.
        /// </summary>
        public bool ShowWarningWithContinue(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            // Only Ok counts as continue; Cancel or closing the dialog returns false.
            return Show(dialogHost, message, DialogContentControlButton.OkCancel, Services.MessageDialogIcon.Warning) == Services.MessageDialogButton.Ok;
        }

        /// <summary>
        /// Shows a dialog containing the message from an exception.
        /// </summary>
        public void ShowWarning(DialogHost.IDialogHost dialogHost, Exception exception)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (exception == null)
                throw new ArgumentNullException("exception");

            Show(dialogHost, exception, DialogContentControlButton.Close, Services.MessageDialogIcon.Warning);
        }

        /// <summary>
        /// Shows a dialog containing an error message.
        /// </summary>
        public void ShowError(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            Show(dialogHost, message, DialogContentControlButton.Close, Services.MessageDialogIcon.Error);
        }

        /// <summary>
        /// Shows a dialog containing the message from an exception.
        /// </summary>
        public void ShowError(DialogHost.IDialogHost dialogHost, Exception exception)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (exception == null)
                throw new ArgumentNullException("exception");

            Show(dialogHost, exception, DialogContentControlButton.Close, Services.MessageDialogIcon.Error);
        }

        /// <summary>
        /// Shows a dialog containing a question message with Yes and No option buttons.
        /// </summary>
        public bool ShowQuestion(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            // Only Yes returns true; No or any other close returns false.
            return Show(dialogHost, message, DialogContentControlButton.YesNo, Services.MessageDialogIcon.Question) == Services.MessageDialogButton.Yes;
        }

        /// <summary>
        /// Shows a dialog containing an information message.
        /// </summary>
        public void ShowMessage(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            Show(dialogHost, message, DialogContentControlButton.Close, Services.MessageDialogIcon.Message);
        }

        /// <summary>
        /// Shows a dialog containing a success message.
        /// </summary>
        /// <param name="dialogHost">IDialogHost that bounds the layer to display this dialog on</param>
        /// <param name="message">Message to display in the dialog box. This object's ToString() method is used to generate the message's string</param>
        public void ShowSuccessMessage(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            Show(dialogHost, message, DialogContentControlButton.Close, Services.MessageDialogIcon.Success);
        }

        /// <summary>
        /// Shows a dialog containing a question message with Ok and Cancel option buttons.
        /// </summary>
        public Services.MessageDialogButton ShowOkCancelMessage(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            return Show(dialogHost, message, DialogContentControlButton.OkCancel, Services.MessageDialogIcon.Question);
        }

        /// <summary>
        /// Shows a dialog containing a question message with Ok and Cancel option buttons and a custom button.
        /// </summary>
        public Services.MessageDialogButton ShowOkCancelMessage(DialogHost.IDialogHost dialogHost, object message, String customButton, Func<bool> customButtonHandler)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            // This overload uses the Warning icon, unlike the plain OkCancel overload, which uses
            // Question.
            return Show(dialogHost, message, customButton, customButtonHandler, DialogContentControlButton.OkCancel, Services.MessageDialogIcon.Warning);
        }

        /// <summary>
        /// Shows a dialog containing a question message with Retry, Ok and Cancel option buttons.
        /// </summary>
        public Services.MessageDialogButton ShowRetryOkCancelMessage(DialogHost.IDialogHost dialogHost, object message)
        {
            if (dialogHost == null)
                throw new ArgumentNullException("dialogHost");
            if (message == null)
                throw new ArgumentNullException("message");
            return Show(dialogHost, message, DialogContentControlButton.RetryOkCancel, Services.MessageDialogIcon.Question);
        }

        /// <summary>
        /// Shows a dialog containing a custom message with multiple option buttons.
        /// </summary>
        public int ShowMessage(DialogHost.IDialogHost dialogHost, Services.MessageDialogIcon icon, [Localizable(true)] object message, System.Collections.Generic.IEnumerable<String> buttons, int defaultButton)
        {
            // Returns the index chosen by MessageDialog.Show for the buttons given; no null checks
            // are made here.
            return Obrotro.Console.CommonControls.MessageDialog.MessageDialog.Show(Container, dialogHost, icon, DefaultDialogTitle, message, buttons, defaultButton);
        }

        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, System.Action operation, String title)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperation(Container, operation, title));
        }
        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, Action<IProgressReporter> operation, String title)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperationWithFeedBack(Container, operation, title));
        }

        /// <summary>
        /// Shows a progress dialog while executing some operation, without showing any progress messages.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, System.Action operation)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperation(Container, operation));
        }
        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, Action<IProgressReporter> operation)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperationWithFeedBack(Container, operation));
        }
        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, ProgressWindowOperation operation)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, operation);
        }
        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, Action<IProgressReporter, Canceller> operation, String title)
        {
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperationWithFeedBack(Container, operation, title));
        }

        /// <summary>
        /// Shows a progress dialog while executing some operation.
        /// </summary>
        public bool ShowProgressWindow(DialogHost.IDialogHost dialogHost, Action<IProgressReporter, Canceller> operation)
        {
            // Passes a null title explicitly, since the constructor for this operation type is
            // only shown taking one.
            return ProgressWindow.Show(Container, dialogHost, DefaultDialogTitle, new GenericProgressOperationWithFeedBack(Container, operation, null));
        }

        /// <summary>
        /// Shows a custom dialog.
        /// </summary>
        /// <returns>The type and text of the button the user used to close the dialog.</returns>
        public Services.TaskDialogTaskModel Show(DialogHost.IDialogHost dialogHost, Services.TaskDialogModel taskDialogViewModel)
        {
            return TaskDialog.Show(Container, dialogHost, DefaultDialogTitle, taskDialogViewModel);
        }

        public bool Show(DialogHost.IDialogHost dialogHost, Wizard.WizardBaseViewModel wizard)
        {
            Wizard.View.CommonWizardWindow wizardWindow = new Wizard.View.CommonWizardWindow(wizard);
            return wizardWindow.ShowWindow(dialogHost);
        }

        public bool Show(DialogHost.IDialogHost dialogHost, Wizard.PropertyBaseViewModel propertyDialog)
        {
            Wizard.View.CommonPropertyDialog dialog = new Wizard.View.CommonPropertyDialog(propertyDialog);
            return dialog.ShowWindow(dialogHost);
        }

        /// <summary>
        /// Shows a custom dialog.
        /// </summary>
        /// <returns>Whether the dialog was accepted by the user.</returns>
        public bool Show(DialogHost.IDialogHost dialogHost, WindowBaseViewModel windowViewModel)
        {
            CommonDialog window = new CommonDialog(windowViewModel);
            return window.ShowWindow(dialogHost);
        }

        /// <summary>
        /// Shows a save file dialog.
        /// </summary>
        /// <returns>Whether the user chose a file.</returns>
        public bool Show(DialogHost.IDialogHost dialogHost, SaveFileViewModel saveFileViewModel)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = saveFileViewModel.AddExtension;
            saveFileDialog.CheckPathExists = saveFileViewModel.CheckPathExists;
            // AutoUpgradeEnabled gives the newer Vista-style dialog where available;
            // OverwritePrompt always asks before replacing an existing file.
            saveFileDialog.AutoUpgradeEnabled = true;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.DefaultExt = saveFileViewModel.DefaultExt;
            saveFileDialog.Filter = saveFileViewModel.Filter;

            bool show = dialogHost.ShowDialog(saveFileDialog);
            if (show)
            {
                // FileName is written back only when the user confirms, so a cancel leaves the
                // view model untouched.
                saveFileViewModel.FileName = saveFileDialog.FileName;
            }
            return show;
        }

        /// <summary>
        /// Shows a folder browser dialog.
        /// </summary>
        /// <returns>Whether the user chose a folder.</returns>
        public bool Show(DialogHost.IDialogHost dialogHost, FolderBrowserViewModel folderBrowserViewModel)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The user's documents folder is the fallback start when the view model gives no
                // path.
                folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!String.IsNullOrEmpty(folderBrowserViewModel.SelectedPath))
                {
                    folderBrowserDialog.SelectedPath = folderBrowserViewModel.SelectedPath;
                }
                bool show = dialogHost.ShowDialog(folderBrowserDialog);
                if (show)
                {
                    // Written back only on confirm, so a cancel keeps the previous or empty
                    // SelectedPath.
                    folderBrowserViewModel.SelectedPath = folderBrowserDialog.SelectedPath;
                }
                return show;
            }
        }

        /// <summary>
        /// Shows a dialog where the message is a textual represenatation of an object.
        /// </summary>
        private Services.MessageDialogButton Show(DialogHost.IDialogHost dialogHost, object message, DialogContentControlButton buttons, Services.MessageDialogIcon icon)
        {
            // Cancel is the result if the dialog call returns without assigning one.
            Services.MessageDialogButton result = Services.MessageDialogButton.Cancel;
            // The lambda assigns result through a captured local; it is read only after
            // InvokeUntimed returns, which is synchronous in both branches.
            InvokeUntimed(() =>
                              {
                                  result = Console.CommonControls.MessageDialog.MessageDialog.Show(Container, dialogHost, DefaultDialogTitle, message, buttons, icon);
                              });
            return result;
        }

        /// <summary>
        /// Shows a dialog with a custom button where the message is a textual represenatation of an object.
        /// </summary>
        private Services.MessageDialogButton Show(DialogHost.IDialogHost dialogHost, object message, string customButton, Func<bool> customButtonHandler, DialogContentControlButton buttons, Services.MessageDialogIcon icon)
        {
            Services.MessageDialogButton result = Services.MessageDialogButton.Cancel;
            InvokeUntimed(() =>
                              {
                                  result = Console.CommonControls.MessageDialog.MessageDialog.Show(Container, dialogHost, DefaultDialogTitle, message, customButton, customButtonHandler, buttons, icon);
                              });
            return result;
        }

        /// <summary>
        /// Shows a dialog showing an exception message.
        /// </summary>
        private void Show(DialogHost.IDialogHost dialogHost, Exception exception, DialogContentControlButton buttons, Services.MessageDialogIcon icon)
        {
            // Exceptions go to a separate MessageDialog overload and no button result is returned.
            InvokeUntimed(() =>
                              {
                                  Console.CommonControls.MessageDialog.MessageDialog.Show(Container, dialogHost, DefaultDialogTitle, exception, buttons, icon);
                              });

        }
    }
}
