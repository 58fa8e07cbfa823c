using System;
using System.Collections.Generic;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Properties;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.MessageDialog
{
    /// <summary>
    /// The message box window. The static Show methods build the view model, show the window
    /// modally through the dialog host and return the button the user chose.
    /// </summary>
    public partial class MessageDialog : WindowBase
    {
        private MessageDialog(MessageDialogViewModel viewModel)
        {
            NeedToUseShowWindow = false;
            InitializeComponent();

            DetailsButton.Content = ControlResources.MessageDialogViewModel_DetailsButtonText;
            RetryButton.Content = ControlResources.Button_Retry;
            YesButton.Content = ControlResources.Button_Yes;
            NoButton.Content = ControlResources.Button_No;
            OkButton.Content = ControlResources.Button_OK;
            CancelButton.Content = ControlResources.Button_Cancel;
            CloseButton.Content = ControlResources.Button_Close;

            DataContext = viewModel;
        }

        /// <summary>
        /// Shows a message with the standard buttons given; Cancel if the window is closed without
        /// a button.
        /// </summary>
        public static MessageDialogButton Show(IUnityContainer container, IDialogHost dialogHost, string title, object message, DialogContentControlButton buttons, MessageDialogIcon icon)
        {
            return ShowViewModel(dialogHost, new MessageDialogViewModel(container, title, message, buttons, icon), MessageDialogButton.Cancel);
        }

        /// <summary>
        /// Shows a message with the standard buttons given and one more button; Cancel if the
        /// window is closed without a button.
        /// </summary>
        public static MessageDialogButton Show(IUnityContainer container, IDialogHost dialogHost, string title, object message, string customButton, Func<bool> customButtonHandler, DialogContentControlButton buttons, MessageDialogIcon icon)
        {
            return ShowViewModel(dialogHost, new MessageDialogViewModel(container, title, message, customButton, customButtonHandler, buttons, icon), MessageDialogButton.Cancel);
        }

        /// <summary>
        /// Shows a message with one button per text; the index of the chosen button, or -1 if the
        /// window is closed without a button.
        /// </summary>
        public static int Show(IUnityContainer container, IDialogHost dialogHost, MessageDialogIcon icon, string title, object message, IEnumerable<string> buttons, int defaultButton)
        {
            return ShowViewModel(dialogHost, new MessageDialogViewModel(container, title, message, buttons, defaultButton, icon), -1);
        }

        /// <summary>
        /// Shows the message of an exception, with its details on request.
        /// </summary>
        public static void Show(IUnityContainer container, IDialogHost dialogHost, string title, Exception exception, DialogContentControlButton buttons, MessageDialogIcon icon)
        {
            ShowViewModel(dialogHost, new MessageDialogViewModel(container, title, exception, buttons, icon), MessageDialogButton.Cancel);
        }

        private static T ShowViewModel<T>(IDialogHost dialogHost, MessageDialogViewModel viewModel, T noButton)
        {
            if (dialogHost == null)
            {
                throw new ArgumentNullException("dialogHost");
            }

            dialogHost.ShowDialog(new MessageDialog(viewModel));
            return viewModel.Button is T ? (T)viewModel.Button : noButton;
        }
    }
}
