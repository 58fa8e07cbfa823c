using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.ProgressDisplay;
using Obrotro.Console.CommonControls.Properties;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.MessageDialog
{
    /// <summary>
    /// Shows the progress of an operation that runs on a worker thread while the window is open.
    /// The window closes when the operation ends, unless the operation asks to be kept open; it
    /// cannot be closed while the operation runs.
    /// </summary>
    public partial class ProgressWindow : WindowBase
    {
        private readonly ProgressWindowOperation _operation;
        private bool _completed;
        private bool _closeRequested;
        private bool _forceClosed;
        private Exception _error;

        private ProgressWindow(ProgressWindowOperation operation, string defaultTitle)
        {
            NeedToUseShowWindow = false;
            InitializeComponent();

            CloseButton.Content = ControlResources.Button_Close;
            Title = defaultTitle;
            _operation = operation;
            // The operation is not a window view model, so it is the content's data context.
            OperationRoot.DataContext = operation;

            Loaded += HandleLoaded;
            Closing += HandleClosing;
            _operation.CloseRequested += OperationCloseRequested;
        }

        /// <summary>
        /// Runs the operation behind a progress window. An error is shown once the window has
        /// closed. Returns false if the operation failed or was cancelled.
        /// </summary>
        public static bool Show(IUnityContainer container, IDialogHost dialogHost, string defaultTitle, ProgressWindowOperation operation)
        {
            if (dialogHost == null)
            {
                throw new ArgumentNullException("dialogHost");
            }
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            var window = new ProgressWindow(operation, defaultTitle);
            try
            {
                dialogHost.ShowDialog(window);
            }
            finally
            {
                operation.CloseRequested -= window.OperationCloseRequested;
            }

            if (window._error is OperationCanceledException)
            {
                return false;
            }

            if (window._error != null)
            {
                MessageDialog.Show(container, dialogHost, defaultTitle, window._error, DialogContentControlButton.Close, MessageDialogIcon.Error);
                return false;
            }

            return window._completed;
        }

        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= HandleLoaded;

            var worker = new Thread(RunOperation) { IsBackground = true, Name = "ProgressWindow" };
            worker.Start();
        }

        private void RunOperation()
        {
            try
            {
                _operation.PerformOperation();
            }
            catch (Exception ex)
            {
                _error = ex;
            }

            Dispatcher.BeginInvoke((Action)OperationCompleted);
        }

        private void OperationCompleted()
        {
            _completed = _error == null;
            _operation.ShowCloseButton();
            if (_operation.KeepOpen && _error == null && !_closeRequested)
            {
                return;
            }

            ForceClose();
        }

        private void OperationCloseRequested(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke((Action)(() =>
            {
                _closeRequested = true;
                if (_completed || _error != null)
                {
                    ForceClose();
                }
            }));
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void HandleClosing(object sender, CancelEventArgs e)
        {
            // Until the operation has ended, closing is refused; the operation's own Cancel
            // button is the way to stop it.
            if (!_completed && _error == null)
            {
                e.Cancel = true;
            }
        }

        private void ForceClose()
        {
            if (_forceClosed)
            {
                return;
            }

            _forceClosed = true;
            Closing -= HandleClosing;
            Close();
        }
    }
}
