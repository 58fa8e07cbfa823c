/*
 * Declares the dialogs that view models open through a dialog host: message boxes chosen by icon
 * and buttons, progress windows around an operation, and dialogs for task, wizard, property,
 * window, save-file and folder view models. The overloads differ only in what the caller supplies:
 * an Exception or any message object, a title or none, and whether the operation receives a
 * progress reporter and a Canceller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.ProgressDisplay;
using Obrotro.Console.CommonControls.Wizard;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Shows message boxes, progress windows and dialogs for view models over a dialog host.
    /// </summary>
    public interface IMessageDialog
    {
        void ShowWarning(IDialogHost dialogHost, object message);

        bool ShowWarningWithContinue(IDialogHost dialogHost, object message);

        void ShowWarning(IDialogHost dialogHost, Exception exception);

        void ShowError(IDialogHost dialogHost, object message);

        void ShowError(IDialogHost dialogHost, Exception exception);

        bool ShowQuestion(IDialogHost dialogHost, object message);

        void ShowMessage(IDialogHost dialogHost, object message);

        void ShowSuccessMessage(IDialogHost dialogHost, object message);

        MessageDialogButton ShowOkCancelMessage(IDialogHost dialogHost, object message);

        /// <summary>
        /// Adds a third, named button whose handler returns a bool; the result is still a
        /// MessageDialogButton.
        /// </summary>
        MessageDialogButton ShowOkCancelMessage(IDialogHost dialogHost, object message, string customButton, Func<bool> customButtonHandler);

        MessageDialogButton ShowRetryOkCancelMessage(IDialogHost dialogHost, object message);

        /// <summary>
        /// Localizable(true) marks the message as user-visible text for localization tools; buttons
        /// are captions in display order, and defaultButton picks one of them by position.
        /// </summary>
        int ShowMessage(IDialogHost dialogHost, MessageDialogIcon icon, [Localizable(true)] object message, IEnumerable<string> buttons, int defaultButton);

        bool ShowProgressWindow(IDialogHost dialogHost, Action operation, string title);

        bool ShowProgressWindow(IDialogHost dialogHost, Action<IProgressReporter> operation, string title);

        bool ShowProgressWindow(IDialogHost dialogHost, Action operation);

        bool ShowProgressWindow(IDialogHost dialogHost, Action<IProgressReporter> operation);

        /// <summary>
        /// Takes an operation that is already built, such as a GenericProgressOperation wrapping a
        /// plain Action.
        /// </summary>
        bool ShowProgressWindow(IDialogHost dialogHost, ProgressWindowOperation operation);

        bool ShowProgressWindow(IDialogHost dialogHost, Action<IProgressReporter, Canceller> operation, string title);

        bool ShowProgressWindow(IDialogHost dialogHost, Action<IProgressReporter, Canceller> operation);

        /// <summary>
        /// Returns a TaskDialogTaskModel, the same type as the entries of the model's Tasks list.
        /// </summary>
        TaskDialogTaskModel Show(IDialogHost dialogHost, TaskDialogModel taskDialogViewModel);

        bool Show(IDialogHost dialogHost, WizardBaseViewModel wizard);

        bool Show(IDialogHost dialogHost, PropertyBaseViewModel propertyDialog);

        bool Show(IDialogHost dialogHost, WindowBaseViewModel windowViewModel);

        bool Show(IDialogHost dialogHost, SaveFileViewModel saveFileViewModel);

        bool Show(IDialogHost dialogHost, FolderBrowserViewModel folderBrowserViewModel);
    }
}
