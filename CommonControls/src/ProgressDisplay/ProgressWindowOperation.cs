using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.CommonControls.Services;
using System.ComponentModel;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Properties;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Properties;
using System.Windows.Input;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.ProgressDisplay
{
    /// <summary>
    /// Base for progress window operations with some default behaviour
    /// </summary>
    public abstract class ProgressWindowOperation : ViewModelBase
    {
        #region Variable declarations

        /// <summary>The progress reporter, associated with the progress window display in the dialog host</summary>
        private IProgressReporter _progressReporter;

        /// <summary>Holds the cancel command, exposed as a property</summary>
        private readonly SimpleCommand _cancelCommand;

        /// <summary>Occurs whenever the dialog host should be closed</summary>
        public event EventHandler<EventArgs> CloseRequested;

        /// <summary>Holds the old buttons value in order to be able to revert to them when custom buttons are removed</summary>
        private DialogContentControlButton? _oldButtonsValue;

        #endregion

        #region Constructor

        /// <summary>Creates a new instance of <see cref="ProgressWindowOperation"/>.</summary>
        /// <param name="title">The title to display in the title bar</param>
        protected ProgressWindowOperation(IUnityContainer container, [Localizable(true)] string title)
            : base(container)
        {
            // A null or empty title falls back to the generic please-wait text, so the title bar
            // is never blank.
            Title = string.IsNullOrEmpty(title) ? CommonResources.GenericProgressOperation_GenericProgressOperation_PleaseWait : title;

            // Set the default button to be Cancel - if and when cancel is requested, the operation will then modify the buttons as appropriate
            Buttons = DialogContentControlButton.Cancel;
            // The window starts with only a Cancel button. It is disabled until MakeCancellable
            // supplies a canceller that reports CanCancel.
            CancelText = ControlResources.Button_Cancel;

            // Control whether the button bar should be visible when keepopen is enabled
            RegisterOnPropertyChangedHandler(() => KeepOpen, () =>
                                                                 {
                                                                     // The button bar is shown only while the finished
                                                                     // dialog is kept open. Clearing KeepOpen hides it
                                                                     // and leaves Buttons unchanged.
                                                                     ButtonBarVisible = KeepOpen;
                                                                     if (!KeepOpen)
                                                                         return;

                                                                     // Custom buttons win over the defaults. Otherwise
                                                                     // Close is shown, plus Cancel when the operation is
                                                                     // cancellable.
                                                                     if (CustomButtons != null)
                                                                         Buttons = DialogContentControlButton.Custom;
                                                                     else
                                                                         Buttons = Canceller != null
                                                                             ? DialogContentControlButton.Close |
                                                                               DialogContentControlButton.Cancel // Close/Cancel - Cancel will close the dialog once it is no longer possible to cancel
                                                                             : DialogContentControlButton.Close;
                                                                 });

            // Take note of whether the cancel button should be enabled
            RegisterOnPropertyChangedHandler(() => Canceller.CanCancel, () => Invoke(UpdateControlStates));

            // Take note of whether the cancel button should be marked as cancelling
            RegisterOnPropertyChangedHandler(() => Canceller.Canceled, () => Invoke(UpdateControlStates));

            // Initialize
            _cancelCommand = new SimpleCommand(HandleCancel);
            // Runs once here because the handlers above fire only on later changes, so CanExecute
            // must start false while there is no canceller.
            UpdateControlStates();

            // Defaults
            IsIndeterminate = true;
            // The default range is 0 to 1, so a value of 0.5 means half done. Callers can widen
            // the range through the reporter's ProgressMaximum.
            ProgressRangeMinimum = 0.0;
            ProgressRangeMaximum = 1.0;
            ProgressValue = 0.0;

            // Properties that are affected by the content presenter contents
            LinkDependentProperty(() => Canceller, () => HasCanceller); // Cancel
        }

        #endregion

        #region Properties

        /// <summary>Gets the title.</summary>
        [Localizable(true)]
        public string Title
        {
            // All properties are kept in the PropertyBag, so setting one raises change
            // notification for the bound window.
            get { return PropertyBag.Get(() => Title); }
            protected set { PropertyBag.Set(() => Title, value); }
        }

        /// <summary>Gets the description contents.</summary>
        [Localizable(true)]
        public string DescriptionContents
        {
            get { return PropertyBag.Get(() => DescriptionContents); }
            protected set { PropertyBag.Set(() => DescriptionContents, value); }
        }

        /// <summary>Is the progress indeterminate</summary>
        public bool IsIndeterminate
        {
            get { return PropertyBag.Get(() => IsIndeterminate); }
            protected set { PropertyBag.Set(() => IsIndeterminate, value); }
        }

        /// <summary>Gets the progress range minimum.</summary>
        /// <value>The progress range minimum.</value>
        public double ProgressRangeMinimum
        {
            get { return PropertyBag.Get(() => ProgressRangeMinimum); }
            protected set { PropertyBag.Set(() => ProgressRangeMinimum, value); }
        }

        /// <summary>Gets the progress range maximum.</summary>
        /// <value>The progress range maximum.</value>
        public double ProgressRangeMaximum
        {
            get { return PropertyBag.Get(() => ProgressRangeMaximum); }
            protected set { PropertyBag.Set(() => ProgressRangeMaximum, value); }
        }

        /// <summary>The progress value.</summary>
        public double ProgressValue
        {
            get { return PropertyBag.Get(() => ProgressValue); }
            protected set { PropertyBag.Set(() => ProgressValue, value); }
        }

        /// <summary>Get the button visibility</summary>
        public DialogContentControlButton Buttons
        {
            get { return PropertyBag.Get(() => Buttons); }
            protected set { PropertyBag.Set(() => Buttons, value); }
        }

        /// <summary>Get the custom button collection to display instead of (or as the action buttons) of the dialog</summary>
        public IEnumerable<DialogContentControlCustomButton> CustomButtons
        {
            get { return PropertyBag.Get(() => CustomButtons); }
            set {
                // The bag is set before Buttons is adjusted, so anything reacting to the change of
                // Buttons already sees the new collection.
                PropertyBag.Set(() => CustomButtons, value);

                // Update the visible buttons as well when setting/removing custom buttons
                if (value != null)
                {
                    // The previous value is saved only when leaving a non-custom state. Setting
                    // custom buttons twice in a row therefore never records Custom as the value to
                    // restore.
                    if (Buttons != DialogContentControlButton.Custom)
                    {
                        _oldButtonsValue = Buttons;
                    }
                    Buttons = DialogContentControlButton.Custom;
                }
                else if (Buttons == DialogContentControlButton.Custom)
                    Buttons = _oldButtonsValue ?? DialogContentControlButton.Close;
            }
        }

        /// <summary>Gets whether the button bar is visible</summary>
        public bool ButtonBarVisible
        {
            get { return PropertyBag.Get(() => ButtonBarVisible); }
            private set { PropertyBag.Set(() => ButtonBarVisible, value); }
        }

        /// <summary>Gets the canceller</summary>
        protected Canceller Canceller
        {
            get { return PropertyBag.Get(() => Canceller); }
            private set { PropertyBag.Set(() => Canceller, value); }
        }

        /// <summary>Gets whether the operation has a canceller</summary>
        protected bool HasCanceller { get { return Canceller != null; } }

        /// <summary>Gets the cancel command</summary>
        public ICommand CancelCommand { get { return _cancelCommand; } }

        /// <summary>Gets the details</summary>
        public object Details
        {
            get { return PropertyBag.Get(() => Details); }
            protected set { PropertyBag.Set(() => Details, value); }
        }

        /// <summary>Gets the content shown in the button bar</summary>
        public object BottomBarContent
        {
            get { return PropertyBag.Get(() => BottomBarContent); }
            protected set { PropertyBag.Set(() => BottomBarContent, value); }
        }

        /// <summary>Gets a value indicating whether the operation should be kept in the dialog when completed</summary>
        public bool KeepOpen
        {
            get { return PropertyBag.Get(() => KeepOpen); }
            protected set { PropertyBag.Set(() => KeepOpen, value); }
        }

        /// <summary>Gets the cancel text</summary>
        public string CancelText
        {
            get { return PropertyBag.Get(() => CancelText); }
            protected set { PropertyBag.Set(() => CancelText, value); }
        }

        #endregion

        #region Member functions

        /// <summary>Instructs the display to show a close button instead of a cancel button</summary>
        internal void ShowCloseButton()
        {
            Buttons = DialogContentControlButton.Close;
        }

        /// <summary>Performs this progress operation</summary>
        protected abstract void PerformOperationInternal();

        /// <summary>Performs the operation asynchronously</summary>
        internal void PerformOperation()
        {
            // This blocks the calling thread until the work is done, so it must run on a worker
            // thread. On the UI thread it would freeze the progress window.
            if (Dispatcher.CheckAccess())
                throw new InvalidOperationException("Must not be called from the UI thread");

            // The log scope wraps the whole operation, so its log entries are grouped under the
            // title it had when it started.
            using (Log.EnterLogScope("ProgressWindowOperation(" + Title + ")"))
            {
                PerformOperationInternal(); // Perform the operation
            }
        }

        /// <summary>Gets the progress reporter for the current progress display</summary>
        protected IProgressReporter GetProgressReporter()
        {
            // Created lazily and then reused, so every caller gets the same reporter bound to this
            // operation.
            return _progressReporter ?? (_progressReporter = new ProgressWindowFeedback(this));
        }

        /// <summary>Gets the progress details reporter for the current progress display</summary>
        protected IProgressDetailsReporter GetProgressDetailsReporter()
        {
            // Always succeeds with the current reporter type, since ProgressWindowFeedback
            // implements both interfaces.
            return GetProgressReporter() as IProgressDetailsReporter;
        }

        /// <summary>Activates support for cancellation</summary>
        protected void MakeCancellable()
        {
            // Calling this again does nothing, so the canceller the operation already holds is
            // never replaced.
            if (Canceller != null)
                return; // Already done

            // Setup the canceller and make the button bar visible
            Canceller = new Canceller();
            // The bar is shown so the Cancel button is reachable while the work runs, not only
            // after it finishes.
            ButtonBarVisible = true;
        }

        /// <summary>Updates the UI when the cancel operation is or should be possible</summary>
        private void UpdateControlStates()
        {
            // Cancel button should be enabled if an operation can be canceled and the user has not
            // already initiated the cancel procedure
            _cancelCommand.CanExecute = Canceller != null && Canceller.CanCancel && !Canceller.Canceled;
        }

        /// <summary>Requests that this progress window operation should be canceled</summary>
        protected void HandleCancel()
        {
            // Only signals the canceller. The operation has to notice the request and stop by
            // itself.
            if (Canceller != null)
                Canceller.Cancel();
        }

        #endregion

        #region Nested type: ProgressWindowFeedback

        /// <summary>Acts as the feedback display for progress reporting</summary>
        private sealed class ProgressWindowFeedback : IProgressReporter, IProgressDetailsReporter
        {
            #region Variable declarations

            /// <summary>The progress window operation</summary>
            private readonly ProgressWindowOperation _operation;

            #endregion

            /// <summary>Creates a new instance of <see cref="ProgressWindowFeedback"/>.</summary>
            /// <param name="operation">The operation that the feedback belongs to</param>
            internal ProgressWindowFeedback(ProgressWindowOperation operation)
            {
                // Every member forwards to the operation, so reporter writes update the bound
                // view-model properties directly.
                _operation = operation;
            }

            /// <summary>Gets/sets the title of the progress window</summary>
            public string Title { get { return _operation.Title; } set { _operation.Title = value; } }

            /// <summary>Gets/sets the description contents of the progress window</summary>
            public string DescriptionContents { get { return _operation.DescriptionContents; } set { _operation.DescriptionContents = value; } }

            /// <summary>Gets whether the progress is indeterminate</summary>
            public bool IsIndeterminate { get { return _operation.IsIndeterminate; } set { _operation.IsIndeterminate = value; } }

            /// <summary>Gets/sets the maximum progress value</summary>
            public double ProgressMaximum { get { return _operation.ProgressRangeMaximum; } set { _operation.ProgressRangeMaximum = value; } }

            /// <summary>Gets/sets the current progress value</summary>
            public double ProgressValue { get { return _operation.ProgressValue; } set { _operation.ProgressValue = value; } }

            /// <summary>Gets/sets the detailed content of the progress whnidow</summary>
            public object Details { get { return _operation.Details; } set { _operation.Details = value; } }

            /// <summary>Gets/sets the content shown in the bottom bar of the progress window</summary>
            public object BottomBarContent { get { return _operation.BottomBarContent; } set { _operation.BottomBarContent = value; } }

            /// <summary>Set the buttons to display instead of (or as the action buttons) of the dialog</summary>
            public IEnumerable<DialogContentControlCustomButton> CustomButtons { get { return _operation.CustomButtons; } set { _operation.CustomButtons = value; } }

            /// <summary>Gets whether the operation should be kept in the dialog when completed</summary>
            public bool KeepOpen { get { return _operation.KeepOpen; } set { _operation.KeepOpen = value; } }

            /// <summary>Gets the cancel text</summary>
            public string CancelText { get { return _operation.CancelText; } set { _operation.CancelText = value; } }

            /// <summary>Request the parent progress window attached to this operation be closed</summary>
            public void RequestClose()
            {
                // Raising the event without a null check throws NullReferenceException if nobody
                // has subscribed to CloseRequested.
                _operation.CloseRequested(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
