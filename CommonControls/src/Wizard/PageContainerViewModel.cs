using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// Base class for for models that act as a <see cref="PageBaseViewModel">wizard page</see> container. This class handles
    /// the navigation between the pages.
    /// </summary>
    public abstract class PageContainerViewModel : WindowBaseViewModel
    {
        #region constructor

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        /// <param name="container"></param>
        /// <param name="title"></param>
        protected PageContainerViewModel(IUnityContainer container, string title) 
            : this(container, title, false) 
        { }

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        /// <param name="container"></param>
        /// <param name="title"></param>
        /// <param name="canCancelCommit">If set to <c>true</c> then commit operations are cancelable, otherwise they are not.</param>
        protected PageContainerViewModel(IUnityContainer container, string title, bool canCancelCommit)
            : base(container, title)
        {
            PageContainerEnabled = true;

            // handle current page changed
            RegisterOnPropertyChangedHandler(() => CurrentPageIndex, delegate
            {
                // CurrentPage and IsOnLastPage are both derived from CurrentPageIndex, so their
                // change notifications are raised here. Subscribers to CurrentPageIndexChanged
                // then see the new page already in place.
                OnPropertyChanged(() => CurrentPage);
                OnPropertyChanged(() => IsOnLastPage);
                FireEvent(CurrentPageIndexChanged);
            });

            Loaded += PageContainerViewModelLoaded;

            // Fixed for the lifetime of the container. It decides which PerformCommit overload the
            // progress window runs.
            _canCancelCommit = canCancelCommit;
        }

        /// <summary>
        /// Event handler for the container view loaded event. Delegates the call to the current page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageContainerViewModelLoaded(object sender, EventArgs e)
        {
            // Runs after the view has loaded. It skips past a starting page that has become
            // hidden, so LoadPageData is called on the page that is actually shown.
            if (!CurrentPage.CombinedVisibility)
            {
                CurrentPageIndex = GetNextPageIndex();
            }

            CurrentPage.LoadPageData();
        }

        #endregion constructor

        #region background thread methods

        /// <summary>
        /// See base class description.
        /// </summary>
        protected sealed override void OnInitOnBackgroundThread()
        {
            // Derived initialization runs before any page exists. Pages created afterwards can
            // rely on its results.
            InitWizardOnBackgroundThread();

            // Pages are created through an explicit invoke because EnsurePagesCreated verifies
            // dispatcher access. Reading Pages first from this background thread would throw.
            InvokeUntimedWithoutExceptionHandling(EnsurePagesCreated);

            // Pages are initialized in index order. This happens before the visibility check
            // below, so InitPage can hide pages.
            foreach (var i in Pages)
            {
                i.InitPage();
            }

            if (!CurrentPage.CombinedVisibility)
            {
                CurrentPageIndex = GetNextPageIndex();
            }

            // Only the first shown page is prepared here. Any errors it returns are ignored at
            // this point.
            CurrentPage.PrepareToBeShownInternal();
        }

        /// <summary>
        /// Selecting a page switches to it directly, with no validation. This differs from
        /// MoveToPage. Deselection events are ignored.
        /// </summary>
        private void PageIsSelectedChanged(object sender, EventArgs e)
        {
            var page = ((PageBaseViewModel) sender);
            if (page.IsSelected)
            {
                CurrentPageIndex = page.PageIndex;
            }
        }

        /// <summary>
        /// Hiding a page that is not current leaves the index alone. Only hiding the current page
        /// moves forward to the next visible page.
        /// </summary>
        private void PageVisibilityChanged(object sender, EventArgs e)
        {
            var page = ((PageBaseViewModel)sender);
            if (!page.CombinedVisibility)
            {
                if (CurrentPageIndex == page.PageIndex)
                {
                    CurrentPageIndex = GetNextPageIndex();
                }
            }
        }

        #endregion background thread methods

        #region UI thread methods

        /// <summary>
        /// Gets a flag indicating if the current page is the last page.
        /// </summary>
        public bool IsOnLastPage
        {
            // True when no visible page follows the current one. Example: with 4 pages, current
            // index 1 and pages 2 and 3 hidden, this is true.
            get
            {
                for (int i = CurrentPageIndex + 1; i < Pages.Count; i++)
                {
                    if (Pages[i].CombinedVisibility)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the ViewModel for the current page.
        /// </summary>
        public PageBaseViewModel CurrentPage
        {
            // The first access triggers page creation. CurrentPageIndex must stay within
            // 0..Pages.Count-1.
            get { return Pages[CurrentPageIndex]; }
        }

        /// <summary>
        /// Validates the current page and moves to the specified page afterwards.
        /// </summary>
        /// <param name="newPageIndex">The new page index to move to.</param>
        protected void ValidateAndMoveToPage(Func<int> newPageIndex)
        {
            // UI-thread checks on the current page can veto the move before any background work
            // starts.
            if (!CurrentPage.PerformValidationOnUIThreadInternal())
            {
                TraceMsg("PerformValidationOnUIThreadInternal() returned false");
                return;
            }

            UIErrorCollection errors = null;

            IsBusy = true;
            var messageDialog = Container.Resolve<IMessageDialog>();
            // errors is read after this call returns, so the delegate is assumed to have finished
            // by then.
            messageDialog.ShowProgressWindow(DialogHost, (Action)delegate
            {
                try
                {
                    // Checks run in a fixed order: current page validation, then PreviewShowPage,
                    // then PrepareToBeShown on the target page. Each step runs only when the
                    // previous one produced no errors.
                    errors = CurrentPage.PerformValidation();

                    if ((errors == null) || (errors.Count <= 0))
                    {
                        // newPageIndex is evaluated here and again just before switching. Both
                        // calls see the same CurrentPageIndex, because the index changes only at
                        // the end.
                        var page = Pages[newPageIndex()];
                        errors = PreviewShowPageInternal(page);
                        if ((errors == null) || (errors.Count <= 0))
                        {
                            errors = page.PrepareToBeShownInternal();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An exception is turned into an error list. The user sees it, and the wizard
                    // stays on the current page.
                    errors = new UIErrorCollection(exception);
                }
            });
            IsBusy = false;

            if ((errors != null) && (errors.Count > 0))
            {
                ShowErrorMessages(errors);
                return;
            }


            // The index changes only when every check has passed. Any error leaves the current
            // page in place.
            CurrentPageIndex = newPageIndex();
        }

        /// <summary>
        /// Gets the flag indicating whether the container is busy doing validation or not.
        /// </summary>
        public bool IsBusy
        {
            get { return PropertyBag.Get(() => IsBusy); }
            private set { PropertyBag.Set(() => IsBusy, value); }
        }

        /// <summary>
        /// Performs the validation on the background thread.
        /// </summary>
        protected UIErrorCollection DoValidation()
        {
            // Runs on the background thread. Page validation comes first, and container validation
            // runs only when the page has no errors. Returns null, never an empty collection, when
            // everything is valid.
            if (Dispatcher.CheckAccess())
            {
                throw new InvalidOperationException("Must not be called from the UI thread");
            }

            var errors = CurrentPage.PerformValidation();
            if ((errors != null) && (errors.Count > 0))
            {
                return errors;
            }

            errors = PerformValidation();
            if ((errors != null) && (errors.Count > 0))
            {
                return errors;
            }

            return null;
        }

        /// <summary>
        /// Commits all pending changes.
        /// </summary>
        /// <param name="exitAfterCommit"></param>
        protected void CommitInternal(bool exitAfterCommit)
        {
            // UI-thread validation of the current page can cancel the commit before the progress
            // window opens.
            if (!CurrentPage.PerformValidationOnUIThreadInternal())
            {
                TraceMsg("PerformValidationOnUIThreadInternal() returned false");
                return;
            }

            var progressView = CreateCommitProgressViewModelInternal();
            MessageDialog.ShowProgressWindow(DialogHost, progressView);

            // A null collection and an empty collection both count as success.
            var success = (progressView.Errors == null) || !progressView.Errors.Any();

            if (!success)
            {
                // Errors are shown whether they came from validation or from the commit itself.
                ShowErrorMessages(progressView.Errors);
            }

            // After a validation failure the dialog stays open, even for OK or Finish, and the
            // Apply state is kept.
            if (progressView.FailedValidation)
            {
                return;
            }

            // Commit errors that are not validation failures still close the window once they have
            // been shown.
            if (exitAfterCommit)
            {
                Close(false);
            }
            else if (success)
            {
                // After a successful apply without closing, every page's apply flag is cleared.
                foreach (var page in Pages)
                {
                    page.IsApplyEnabled = false;
                }
            }
        }

        /// <summary>
        /// Creates the instance of <see cref="CommitProgressViewModel">CommitProgressViewModel</see>  and
        /// registers the host operation and the validator operation.
        /// </summary>
        /// <returns></returns>
        private CommitProgressViewModel CreateCommitProgressViewModelInternal()
        {
            var progressView = CreateCommitProgressViewModel();

            // Only the cancellable path passes a canceller. The other path reaches
            // Commit(progressReporter), whose default forwards a null canceller.
            if (_canCancelCommit)
            {
                progressView.SetCommitOperation((progressReporter, canceller) => PerformCommit(progressReporter, canceller));
            }
            else
            {
                progressView.SetCommitOperation(progressReporter => PerformCommit(progressReporter));
            }

            // DoValidation throws on the UI thread, so the progress window must call it from its
            // background operation.
            progressView.SetValidateOperation(DoValidation);

            return progressView;
        }

        /// <summary>
        /// Creates the <see cref="CommitProgressViewModel">CommitProgressViewModel</see>.
        /// </summary>
        /// <returns>The CommitProgressViewModel instance.</returns>
        /// <remarks>This method is virtual so that derived clases can provide a custom instance if needed.</remarks>
        protected virtual CommitProgressViewModel CreateCommitProgressViewModel()
        {
            return new CommitProgressViewModel(Container, CommitWindowTitle);
        }

        /// <summary>
        /// Gets the title of the commit window
        /// </summary>
        protected virtual string CommitWindowTitle
        {
            get { return CommonResources.GenericProgressOperation_GenericProgressOperation_PleaseWait; }
        }

        /// <summary>
        /// Performs the actual validation.
        /// </summary>
        /// <returns>The errors captured during the validation process.</returns>
        private UIErrorCollection PerformValidation()
        {
            if (Dispatcher.CheckAccess())
            {
                throw new InvalidOperationException("PerformValidation must not be called on the Dispatcher thread");
            }
            return Validate();
        }

        /// <summary>
        /// This method is called on the background thread before the the commit is performed.
        /// </summary>
        /// <returns></returns>
        protected virtual UIErrorCollection Validate()
        {
            return null;
        }

        /// <summary>
        /// Commits all pages.
        /// </summary>
        private void CommitPages()
        {
            // Every page commits in index order, hidden pages included. This happens before the
            // container's own Commit.
            foreach (var page in Pages)
            {
                page.InternalCommit();
            }
        }

        /// <summary>
        /// Calls the virtual Commit method for the container and all pages.
        /// </summary>
        /// <param name="progressReporter"></param>
        /// <param name="canceller"></param>
        /// <returns></returns>
        private UIErrorCollection PerformCommit(IProgressReporter progressReporter, Canceller canceller)
        {
            CommitPages();
            return Commit(progressReporter, canceller);
        }

        /// <summary>
        /// Calls the virtual Commit method for the container and all pages.
        /// </summary>
        /// <param name="progressReporter"></param>
        /// <returns></returns>
        private UIErrorCollection PerformCommit(IProgressReporter progressReporter)
        {
            CommitPages();
            return Commit(progressReporter);
        }

        /// <summary>
        /// Override this method to perform the actual commit
        /// </summary>
        /// <param name="progressReporter">The progressReporter object.</param>
        /// <returns>A instance of <c>UIErrorCollection</c> with errors when there are errors, otherwise null</returns>
        /// <remarks>This method is called on a background thread (for the progress dialog).</remarks>
        protected virtual UIErrorCollection Commit(IProgressReporter progressReporter)
        {
            // Overrides of the two-argument Commit must accept a null canceller when the commit is
            // not cancellable.
            return Commit(progressReporter, null);
        }

        /// <summary>
        /// Override this method to perform the actual commit
        /// </summary>
        /// <param name="progressReporter">Progress reporter.</param>
        /// <param name="canceller">The canceller.</param>
        /// <returns>A instance of <c>UIErrorCollection</c> with errors when there are errors, otherwise the method should return null.</returns>
        /// <remarks>This method is called on a background thread (for the progress dialog).</remarks>
        protected virtual UIErrorCollection Commit(IProgressReporter progressReporter, Canceller canceller)
        {
            return null;
        }

        /// <summary>
        /// See comment for <see cref="UIErrorCollection"/>
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        protected virtual UIErrorCollection PreviewShowPage(PageBaseViewModel page)
        {
            // Null or an empty collection lets the move go ahead. Any error blocks the move to the
            // page.
            return null;
        }

        /// <summary>
        /// Calls the virtual PreviewShowPage method with thread checks.
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        private UIErrorCollection PreviewShowPageInternal(PageBaseViewModel page)
        {
            if (Dispatcher.CheckAccess())
            {
                throw new InvalidOperationException("PreviewShowPageInternal must not be called on the Dispatcher thread");
            }

            return PreviewShowPage(page);
        }

        #endregion UI thread methods

        #region public properties and methods

        /// <summary>
        /// Gets the list of wizard pages.
        /// </summary>
        public ReadOnlyCollection<PageBaseViewModel> Pages
        {
            get
            {
                EnsurePagesCreated();
                return _pages;
            }
        }

        /// <summary>
        /// Ensures the pages are created.
        /// </summary>
        private void EnsurePagesCreated()
        {
            // Pages are created once. Later calls return the same collection.
            if (_pages != null)
            {
                return;
            }

            // The first creation must happen on the UI thread. Later reads from any thread return
            // the cached list.
            Dispatcher.VerifyAccess();

            var pageList = new List<PageBaseViewModel>();

            // CreatePages is called only once per container. A null result is rejected.
            var pages = CreatePages();
            if (pages == null)
            {
                throw new InvalidOperationException("CreatePages returned null");
            }

            int i = 0;
            foreach (var page in pages)
            {
                pageList.Add(page);

                // Handlers are attached before the page learns its container and index. Each
                // page's index is its 0-based position in the enumeration.
                page.IsSelectedChanged += PageIsSelectedChanged;
                page.IsCombinedVisibilityChanged += PageVisibilityChanged;

                page.SetPageContainerViewModel(this, i);
                i++;
            }

            // Assigned before PagesLoaded runs, so overrides that read Pages get this list instead
            // of re-entering creation.
            _pages = new ReadOnlyCollection<PageBaseViewModel>(pageList);

            // An empty list is rejected because CurrentPage indexes Pages[0] from the start.
            if (pageList.Count < 1)
            {
                throw new InvalidOperationException("CreatePages returned an empty list of pages");
            }

            PagesLoaded();
        }

        /// <summary>
        /// This method is called after the <see cref="Pages"/> property has been filled. Use this method
        /// to register event handlers.
        /// </summary>
        /// <remarks>
        /// By default, this method does nothing; Overriding it is optional. 
        /// </remarks>
        protected virtual void PagesLoaded()
        { }

        /// <summary>
        /// Gets the index of the current page.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return _currentPageIndex; }
            set
            {
                // Setting the same value raises no notification, so the page-change handler runs
                // only on a real change.
                if (_currentPageIndex == value)
                {
                    return;
                }

                // There is no range check. Callers pass indexes computed from Pages.
                _currentPageIndex = value;

                OnPropertyChanged(() => CurrentPageIndex);
            }
        }

        /// <summary>
        /// OnInitOnBackgroundThread() calls this method. Executes the initialization code for this object on the background thread.
        /// </summary>
        protected virtual void InitWizardOnBackgroundThread()
        { }

        /// <summary>
        /// Gets or sets a value indicating whether the content of this page container is enabled.
        /// </summary>
        public bool PageContainerEnabled
        {
            get { return _pageContainerEnabled; }
            set
            {
                if (_pageContainerEnabled == value)
                {
                    return;
                }
                _pageContainerEnabled = value;
                OnPropertyChanged(() => PageContainerEnabled);
            }
        }

        #endregion public properties and methods

        #region Dispose

        /// <summary>
        /// Finalizes an instance of the <see cref="PageContainerViewModel"/> class.
        /// </summary>
        ~PageContainerViewModel()
        {
            Dispose(false);
        }

        #endregion Dispose

        #region protected properties and methods

        /// <summary>
        /// Gets the index of the next page - ref GetBackPageIndex().
        /// </summary>
        /// <returns></returns>
        protected int GetNextPageIndex()
        {
            // Walks forward past hidden pages. On the last page the current index is returned
            // unchanged, even if that page is hidden.
            var nextPageIndex = CurrentPageIndex;
            if (nextPageIndex < (Pages.Count - 1))
            {
                do
                {
                    nextPageIndex++;

                } while ((nextPageIndex < (Pages.Count - 1)) && !Pages[nextPageIndex].CombinedVisibility);

                if (!Pages[nextPageIndex].CombinedVisibility)
                {
                    nextPageIndex = CurrentPageIndex;
                }
            }

            return nextPageIndex;
        }

        /// <summary>
        /// Gets the index of the previous page - ref GetNextPageIndex().
        /// </summary>
        /// <returns></returns>
        protected int GetBackPageIndex()
        {
            // Mirror of GetNextPageIndex. Example: with visibility [visible, hidden, visible] and
            // current index 2, the result is 0. On page 0 the result stays 0.
            var nextPageIndex = CurrentPageIndex;
            if (nextPageIndex > 0)
            {
                do
                {
                    nextPageIndex--;

                } while ((nextPageIndex > 0) && !Pages[nextPageIndex].CombinedVisibility);

                if (!Pages[nextPageIndex].CombinedVisibility)
                {
                    nextPageIndex = CurrentPageIndex;
                }
            }

            return nextPageIndex;
        }

        /// <summary>
        /// See interface description.
        /// </summary>
        /// <param name="pageBaseViewModel"></param>
        internal void MoveToPage(PageBaseViewModel pageBaseViewModel)
        {
            // Moving to the current page does nothing. Any other target goes through full
            // validation, even when it lies before the current page.
            if (pageBaseViewModel.PageIndex != CurrentPageIndex)
            {
                ValidateAndMoveToPage(delegate { return pageBaseViewModel.PageIndex; });
            }
        }

        #endregion protected properties and methods

        #region protected methods

        /// <summary>
        /// Forwards the call to all pages.
        /// </summary>
        /// <param name="preventNewOperations"></param>
        protected override void OnCancelOperations(bool preventNewOperations)
        {
            foreach (var page in Pages)
            {
                page.CancelOperationsInternal(preventNewOperations);
            }
        }

        /// <summary>
        /// See interface description.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="isVisible"></param>
        protected void SetPageIsVisible(PageBaseViewModel page, bool isVisible)
        {
            // Only pages created by this container are accepted, since EnsurePagesCreated is what
            // assigns the container.
            if (!ReferenceEquals(page.PageContainerViewModel, this))
            {
                throw new InvalidOperationException("The page is not registered with this PageContainerViewModel");
            }

            page.IsVisibleViaWizard = isVisible;
        }

        /// <summary>
        /// See interface description.
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        protected bool GetPageIsVisible(PageBaseViewModel page)
        {
            if (!ReferenceEquals(page.PageContainerViewModel, this))
            {
                throw new InvalidOperationException("The page is not registered with this PageContainerViewModel");
            }

            return page.IsVisibleViaWizard;
        }

        #endregion protected methods

        #region private fields

        /// <summary>
        /// Starts at 0, so the first page is current until the visibility checks move it.
        /// </summary>
        private int _currentPageIndex;

        private ReadOnlyCollection<PageBaseViewModel> _pages;

        private bool _pageContainerEnabled;

        #endregion private fields

        #region event declarations

        /// <summary>
        /// Occurs when the current page index changed.
        /// </summary>
        public event EventHandler CurrentPageIndexChanged;

        #endregion event declarations

        #region private members

        /// <summary>
        /// When the wizard is initialized, this method is called so that content of the wizard can be defined.
        /// </summary>
        /// <returns>An enumeration containing the pages of the wizard.</returns>
        protected abstract IEnumerable<PageBaseViewModel> CreatePages();

        #endregion private members

        /// <summary>
        /// Set once in the constructor and read only when building the commit progress view.
        /// </summary>
        private readonly bool _canCancelCommit;
    }
}
