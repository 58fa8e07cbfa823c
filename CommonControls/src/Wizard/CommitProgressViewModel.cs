using System;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.ProgressDisplay;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// Used to specify the operation to occur when finishing a wizard (as a background operation), and as the suboperation used with the 
    /// WizardBaseViewModel.CommitOperation type of suboperations.
    /// </summary>
    public class CommitProgressViewModel : ProgressWindowOperation
    {
        #region Member Variables

        /// <summary>
        /// Both overloads of SetCommitOperation store here; the last call wins.
        /// </summary>
        private Func<IProgressReporter, Canceller, UIErrorCollection> _cancellableOperation;
        private Func<UIErrorCollection> _validate;

        #endregion

        #region Constructor

        public CommitProgressViewModel(IUnityContainer container, string title)
            : base(container, title)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// If there are errors to display (e.g. from the Commit method) they are put here.
        /// </summary>
        public UIErrorCollection Errors { get;
            private set; }

        public bool FailedValidation { get; private set; }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the operation to be performed when CommitProgressViewModel is shown, with the ability to cancel the operation.
        /// </summary>
        /// <param name="cancellableOperation">The delegate to perform on the background thread.  The first parameter for the delegate is the
        /// IProgressReporter for the progress dialog displayed, and the second is the Canceller to indicate when the operation is cancelled.
        /// </param>
        internal void SetCommitOperation(Func<IProgressReporter, Canceller, UIErrorCollection> cancellableOperation)
        {
            if (cancellableOperation == null)
            {
                throw new ArgumentNullException("cancellableOperation");
            }

            // Only this overload makes the operation cancellable, which also decides whether the
            // dialog is closed on error below.
            MakeCancellable();

            _cancellableOperation = cancellableOperation;
        }

        internal void SetCommitOperation(Func<IProgressReporter, UIErrorCollection> operation)
        {
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            // Wrapped so the canceller is ignored; the dialog stays non-cancellable.
            _cancellableOperation = (progressReporter, canceller) => operation(progressReporter);
        }

        internal void SetValidateOperation(Func<UIErrorCollection> validate)
        {
            if (validate == null) 
            {
                throw new ArgumentNullException("validate");
            }
            _validate = validate;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Runs validation, then the commit only if validation passed; any exception becomes the
        /// error list rather than escaping.
        /// </summary>
        protected override void PerformOperationInternal()
        {
            try
            {
                PerformValidation();
                if (!FailedValidation) 
                {
                    // A null result from the commit means no errors.
                    Errors = PerformCommit();
                    PerformPostCommitProcessing();
                }
            }
            catch (Exception e)
            {
                Errors = new UIErrorCollection(e);
            }

            // With errors and a canceller, the progress dialog is closed on the UI thread;
            // otherwise it is left open.
            if (Errors != null && Errors.Any() && HasCanceller)
            {
                Invoke(TryClosingProgressDialog);
            }
        }

        private UIErrorCollection PerformCommit()
        {
            return _cancellableOperation(GetProgressReporter(), Canceller);
        }

        private void PerformValidation() 
        {
            // No validator counts as passing validation.
            if (_validate == null) 
            {
                return;
            }
            var validationResults = _validate.Invoke();
            // Null or empty results count as passing; only a non-empty list stops the commit.
            if (validationResults != null && validationResults.Count > 0) 
            {
                Errors = validationResults;
                FailedValidation = true;
            }
        }

        protected virtual void PerformPostCommitProcessing()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Attempt to close the progress dialog (if it hasn't already closed).
        /// </summary>
        public void TryClosingProgressDialog()
        {
            // Must run on the UI thread; a missing reporter means the dialog is already gone and
            // nothing happens.
            Dispatcher.VerifyAccess();

            var reporter = GetProgressDetailsReporter();
            if (reporter != null)
            {
                reporter.RequestClose();
            }
        }
        
        #endregion
    }
}
