using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Properties;
using Obrotro.Console.CommonControls.Commands;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// This view model class implements a wizard.
    /// </summary>
    public abstract class WizardBaseViewModel : PageContainerViewModel
    {
        #region constructor

        /// <summary>
        /// Constructs wizard view model.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="title">the title of the wizard's window.</param>
        protected WizardBaseViewModel(IUnityContainer container, [Localizable (true)] string title) 
            : this(container, title, false) 
        { }

        /// <summary>
        /// Constructs wizard view model.
        /// </summary>
        /// <param name="container">Unity container</param>
        protected WizardBaseViewModel(IUnityContainer container)
            : this(container, null, false)
        { }

        /// <summary>
        /// Constructs wizard view model.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="canCancelCommit">If set to <c>true</c> then commit operations are cancelable, otherwise they are not.</param>
        protected WizardBaseViewModel(IUnityContainer container, bool canCancelCommit)
            : this(container, null, canCancelCommit)
        { }

        /// <summary>
        /// Constructs wizard view model.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="title">the title of the wizard's window.</param>
        /// <param name="canCancelCommit">If set to <c>true</c> then commit operations are cancelable, otherwise they are not.</param>
        protected WizardBaseViewModel(IUnityContainer container, [Localizable(true)] string title, bool canCancelCommit)
            : base(container, title, canCancelCommit)
        {
            // Default caption. Derived wizards can replace it through the protected setter.
            FinishButtonText = CommonResources.Wizard_FinishButtonDefaultText;

            MovePreviousCommand = new SimpleCommand(MoveToPreviousPage);
            MoveNextCommand = new SimpleCommand(MoveToNextPage);
            FinishCommand = new SimpleCommand(FinishWizard);
            CancelCommand = new SimpleCommand(CancelWizard);

            // Both hooks fire on a page change. The button setters ignore repeated values, so each
            // notification is raised at most once.
            RegisterOnPropertyChangedHandler(() => IsOnLastPage, UpdateNavigationButtonsState);

            CurrentPageIndexChanged += delegate { UpdateNavigationButtonsState(); };
        }

        #endregion constructor

        #region public propties and methods

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Gets a value indicating whether there is an active wizard cancel button.
        /// </summary>
        public bool CanCancelWizard
        {
            get { return _canCancelWizard; }
            set
            {
                if (_canCancelWizard == value)
                {
                    return;
                }

                _canCancelWizard = value;
                OnPropertyChanged(() => CanCancelWizard);
            }
        }

        /// <summary>
        /// Gets the flag indicating whether the current wizard page has an active wizard cancel button.
        /// </summary>
        /// <returns></returns>
        private bool GetWizardCancelable()
        {
            // False until a current page exists, so the cancel button starts inactive.
            return CurrentPage != null && CurrentPage.IsCancelEnabled;
        }

        /// <summary>
        /// Cancels the wizard.
        /// </summary>
        private void CancelWizard()
        {
            Log.TraceMsg("Wizard:CancelWizard()");
            // Closes with true without committing or validating.
            OnRequestClose(true);
        }

        /// <summary>
        /// Gets the command for moving to previous page of the wizard.
        /// </summary>
        public ICommand MovePreviousCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is possible to move to the previous page.
        /// </summary>
        public bool CanMoveToPreviousPage
        {
            get { return _canMoveToPreviousPage; }
            private set
            {
                if (_canMoveToPreviousPage == value)
                {
                    return;
                }

                _canMoveToPreviousPage = value;
                OnPropertyChanged(() => CanMoveToPreviousPage);
            }
        }

        /// <summary>
        /// Gets the flag indicating whether the current wizard page has an active back button.
        /// </summary>
        /// <returns></returns>
        private bool GetCanMoveToPreviousPage()
        {
            // The current page can veto Back. Otherwise Back requires a visible earlier page.
            // Example: on index 2 with pages 0 and 1 hidden, Back is disabled.
            if ((CurrentPage != null) && !CurrentPage.IsBackEnabled)
            {
                return false;
            }

            for (int i = CurrentPageIndex - 1; i >= 0; i--)
            {
                if (Pages[i].CombinedVisibility)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Commmand that moves the wizard to the previous page.
        /// </summary>
        private void MoveToPreviousPage()
        {
            Log.TraceMsg("Wizard:MoveToPreviousPage()");
            
            // Re-checks the cached flag because the command itself is not disabled.
            if (!CanMoveToPreviousPage)
            {
                return;
            }

            // Moving back runs no validation, PreviewShowPage or PrepareToBeShown on the target
            // page.
            CurrentPageIndex = GetBackPageIndex();
        }

        /// <summary>
        /// Gets the move to next command.
        /// </summary>
        public ICommand MoveNextCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is possible to move to the next page.
        /// </summary>
        public bool CanMoveToNextPage
        {
            get { return _canMoveToNextPage; }
            private set
            {
                if (_canMoveToNextPage == value)
                {
                    return;
                }

                _canMoveToNextPage = value;
                OnPropertyChanged(() => CanMoveToNextPage);
            }
        }

        /// <summary>
        /// Gets the flag indicating whether the current wizard page has an active next button.
        /// </summary>
        /// <returns></returns>
        private bool GetCanMoveToNextPage()
        {
            // Depends only on the page's flag. On the last visible page Next is collapsed rather
            // than disabled.
            return CurrentPage != null && CurrentPage.IsNextEnabled;
        }

        /// <summary>
        /// Command that moves the wizard to the next page.
        /// </summary>
        private void MoveToNextPage()
        {
            Log.TraceMsg("Wizard:MoveToNextPage()");

            // Same guard as Back, since the command is always executable.
            if (!CanMoveToNextPage)
            {
                return;
            }

            // Passed as a delegate so the target is computed inside ValidateAndMoveToPage from the
            // current state.
            ValidateAndMoveToPage(GetNextPageIndex);
        }

        /// <summary>
        /// Gets or sets the visibility of the next button.
        /// </summary>
        public Visibility NextVisible
        {
            get { return _nextVisible; }
            private set
            {
                if (_nextVisible == value)
                {
                    return;
                }

                _nextVisible = value;
                OnPropertyChanged(() => NextVisible);
            }
        }

        /// <summary>
        /// Gets or sets the finish button text.
        /// </summary>
        public string FinishButtonText
        {
            get { return PropertyBag.Get(() => FinishButtonText); }
            protected set { PropertyBag.Set(() => FinishButtonText, value); }
        }

        /// <summary>
        /// Gets the finish command for the wizard.
        /// </summary>
        public ICommand FinishCommand { get; private set; }

        /// <summary>
        /// Command that finishes the wizard.
        /// </summary>
        private void FinishWizard()
        {
            Log.TraceMsg("Wizard:FinishWizard()");
            
            // Wizard-level UI checks run first. CommitInternal then runs the current page's UI
            // checks.
            if (!PerformValidationOnUIThreadInternal())
            {
                return;
            }

            CommitInternal(true);
        }

        /// <summary>
        /// Only wizards can call this method.
        /// </summary>
        /// <returns></returns>
        internal bool PerformValidationOnUIThreadInternal()
        {
            // Throws when called off the UI thread, because ValidateOnUIThread overrides may touch
            // UI state.
            Dispatcher.VerifyAccess();
            return ValidateOnUIThread();
        }

        /// <summary>
        /// Performs validation on the UI thread.
        /// </summary>
        /// <returns>true if validation succeeded, otherwise false.</returns>
        protected virtual bool ValidateOnUIThread()
        {
            return true;
        }

        /// <summary>
        /// Gets or sets the visibility of the finish button.
        /// </summary>
        public Visibility FinishVisible
        {
            get { return _finishVisible; }
            private set
            {
                if (_finishVisible == value)
                {
                    return;
                }

                _finishVisible = value;
                OnPropertyChanged(() => FinishVisible);
            }
        }

        #endregion public propties and methods

        #region protected methods

        /// <summary>
        /// This method is called when all wizard pages have been loaded.
        /// </summary>
        protected override void PagesLoaded()
        {
            foreach (var page in Pages)
            {
                // Only the current page's changes affect the buttons. Other pages are reread when
                // the page changes.
                page.IsBackEnabledChanged += PageIsBackEnabledChanged;
                page.IsNextEnabledChanged += PageIsNextEnabledChanged;
                page.IsCancelEnabledChanged += PageIsCancelEnabledChanged;
            }

            // Initial button state. Without it the buttons keep their field defaults until the
            // first page change.
            UpdateNavigationButtonsState();
            base.PagesLoaded();
        }

        #endregion protected methods

        #region event handlers

        /// <summary>
        /// Event handler for the cancel button changed event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The empty parameter.</param>
        private void PageIsCancelEnabledChanged(object sender, EventArgs e)
        {
            PageButtonEnabledChanged(sender, e);
        }

        /// <summary>
        /// Event handler for the back enabled changed event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The empty parameter.</param>
        private void PageIsBackEnabledChanged(object sender, EventArgs e)
        {
            PageButtonEnabledChanged(sender, e);
        }

        /// <summary>
        /// Event handler for the next button changed event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The empty parameter.</param>
        private void PageIsNextEnabledChanged(object sender, EventArgs e)
        {
            PageButtonEnabledChanged(sender, e);
        }

        /// <summary>
        /// Event handler for any of the page's button changed event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The empty parameter.</param>
        private void PageButtonEnabledChanged(object sender, EventArgs e)
        {
            var page = sender as PageBaseViewModel;
            if (page == null)
            {
                throw new InvalidOperationException("Must be called for a PageBaseViewModel");
            }

            // Changes on non-current pages are ignored here and picked up on the next page change.
            if (page.IsCurrentPage)
            {
                UpdateNavigationButtonsState();
            }
        }

        /// <summary>
        /// Updates the state of the navigation buttons.
        /// </summary>
        private void UpdateNavigationButtonsState()
        {
            CanMoveToPreviousPage = GetCanMoveToPreviousPage();
            CanMoveToNextPage = GetCanMoveToNextPage();
            CanCancelWizard = GetWizardCancelable();

            // Finish and Next are mutually exclusive. Finish appears only when no visible page
            // follows.
            FinishVisible = IsOnLastPage ? Visibility.Visible : Visibility.Collapsed;
            NextVisible = !IsOnLastPage ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion event handlers

        #region private fields

        private bool _canMoveToPreviousPage;
        private bool _canMoveToNextPage;
        private bool _canCancelWizard;
        /// <summary>
        /// Both default to Visible, the enum's zero value, until the first
        /// UpdateNavigationButtonsState call.
        /// </summary>
        private Visibility _finishVisible;
        private Visibility _nextVisible;

        #endregion private fields
    }
}
