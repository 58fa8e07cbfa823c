using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Annotations;
using Obrotro.Console.CommonControls.Commands;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// ViewModel for wizard pages (go in a wizard called WizardPage.XAML).
    /// </summary>
    public abstract class PageBaseViewModel : ViewModelBase
    {
        #region Member Variables

        /// <summary>
        /// Pixels per indent level, e.g. IndentLevel 2 gives a PageIndentSize of 20.
        /// </summary>
        private const int IndentSize = 10;
        private PageContainerViewModel _pageContainerViewModel;

        #endregion

        #region Events

        public event EventHandler IsCombinedVisibilityChanged;
        public event EventHandler IsBackEnabledChanged;
        public event EventHandler IsNextEnabledChanged;
        public event EventHandler IsApplyEnabledChanged;
        public event EventHandler IsCancelEnabledChanged;
        #endregion

        #region Constructor

        protected PageBaseViewModel(IUnityContainer container)
            : base(container)
        {
            // -1 marks a page not yet added to a container; SetPageContainerViewModel assigns the
            // real index.
            PageIndex = -1;
            IsCancelEnabled = true;
            IsBackEnabled = true;
            IsNextEnabled = true;
            PageEnabled = true;
            IsVisible = true;
            IsVisibleViaWizard = true;

            // Page flags are recomputed on the UI thread whenever the container moves, and data is
            // loaded only for the page that becomes current; pages ahead load when reached.
            RegisterOnPropertyChangedHandler(
                () => CurrentPageIndex,
                () => Invoke(
                    () =>
                        {
                            UpdatePageState();
                            // We don't want to do the page loading when the page is not visible.
                            // If the page's index is greater than the current page index, loading of this page will happen upon
                            // open of the page.
                            if (CurrentPageIndex == PageIndex)
                            {
                                LoadPageDataInternal();
                            }
                        }));

            RegisterOnPropertyChangedHandler(
                () => PageIndex,
                () => Invoke(UpdatePageState));

            // Tells bindings that PageIndentSize changes whenever IndentLevel does.
            LinkDependentProperty(() => IndentLevel, () => PageIndentSize);

            // Either visibility flag changing notifies CombinedVisibility, which in turn fires
            // IsCombinedVisibilityChanged below.
            LinkDependentProperty(() => IsVisible, () => CombinedVisibility);
            LinkDependentProperty(() => IsVisibleViaWizard, () => CombinedVisibility);

            RegisterOnPropertyChangedHandler(() => IsBackEnabled, () => FireEvent(IsBackEnabledChanged));
            RegisterOnPropertyChangedHandler(() => IsNextEnabled, () => FireEvent(IsNextEnabledChanged));
            RegisterOnPropertyChangedHandler(() => IsApplyEnabled, () => FireEvent(IsApplyEnabledChanged));
            RegisterOnPropertyChangedHandler(() => IsCancelEnabled, () => FireEvent(IsCancelEnabledChanged));
            RegisterOnPropertyChangedHandler(() => CombinedVisibility, () => FireEvent(IsCombinedVisibilityChanged));

            ChangePageCommand = new SimpleCommand(ChangePage);
        }
        #endregion

        #region Public Properties

        public int PageIndex
        {
            get { return PropertyBag.Get(() => PageIndex); }

            set
            {
                PropertyBag.Set(() => PageIndex, value);
            }
        }

        public int CurrentPageIndex
        {
            get { return PropertyBag.Get(() => CurrentPageIndex); }

            set
            {
                PropertyBag.Set(() => CurrentPageIndex, value);
            }
        }

        public ICommand ChangePageCommand { get; private set; }

        private void ChangePage()
        {
            // A disabled page ignores direct navigation requests.
            if (!PageEnabled)
            {
                return;
            }
            PageContainerViewModel.MoveToPage(this);
        }

        /// <summary>
        /// Internally used to set the PageContainerViewModel for this page.
        /// </summary>
        /// <param name="pageContainerViewModel">The page container model.</param>
        /// <param name="pageIndex">The index of the page.</param>
        internal void SetPageContainerViewModel(PageContainerViewModel pageContainerViewModel, int pageIndex)
        {
            // A page can belong to only one container, and only once.
            if (PageContainerViewModel != null)
            {
                throw new InvalidOperationException("SetPageContainerViewModel already called");
            }

            _pageContainerViewModel = pageContainerViewModel;
            // Subscribed before PageIndex is set, so the index change that follows runs
            // UpdatePageState with the container's current index.
            PageContainerViewModel.CurrentPageIndexChanged += PageContainerCurrentPageIndexChanged;
            PageIndex = pageIndex;
        }

        private void PageContainerCurrentPageIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = PageContainerViewModel.CurrentPageIndex;
        }

        public int IndentLevel
        {
            get { return PropertyBag.Get(() => IndentLevel); }

            set { PropertyBag.Set(() => IndentLevel, value); }
        }

        public bool IsVisible
        {
            get { return PropertyBag.Get(() => IsVisible); }

            set { PropertyBag.Set(() => IsVisible, value); }
        }

        internal bool IsVisibleViaWizard
        {
            get { return PropertyBag.Get(() => IsVisibleViaWizard); }

            set { PropertyBag.Set(() => IsVisibleViaWizard, value); }
        }

        /// <summary>
        /// A page is shown only when both the page itself and the wizard allow it.
        /// </summary>
        public bool CombinedVisibility
        {
            get { return IsVisible && IsVisibleViaWizard; }
        }

        public int PageIndentSize
        {
            get { return IndentLevel * IndentSize; }
        }

        public bool IsCompletedPage
        {
            get { return PropertyBag.Get(() => IsCompletedPage); }
            set { PropertyBag.Set(() => IsCompletedPage, value); }
        }

        public bool IsFuturePage
        {
            get { return PropertyBag.Get(() => IsFuturePage); }
            set { PropertyBag.Set(() => IsFuturePage, value); }
        }

        public bool IsCurrentPage
        {
            get { return PropertyBag.Get(() => IsCurrentPage); }
            set { PropertyBag.Set(() => IsCurrentPage, value); }
        }

        public bool PageEnabled
        {
            get { return PropertyBag.Get(() => PageEnabled); }
            set { PropertyBag.Set(() => PageEnabled, value); }
        }

        public string ValidationText
        {
            get { return PropertyBag.Get(() => ValidationText); }
            set { PropertyBag.Set(() => ValidationText, value); }
        }

        public bool IsBackEnabled
        {
            get { return PropertyBag.Get(() => IsBackEnabled); }
            set { PropertyBag.Set(() => IsBackEnabled, value); }
        }

        public bool IsNextEnabled
        {
            get { return PropertyBag.Get(() => IsNextEnabled); }
            set { PropertyBag.Set(() => IsNextEnabled, value); }
        }

        public bool IsCancelEnabled
        {
            get { return PropertyBag.Get(() => IsCancelEnabled); }
            set { PropertyBag.Set(() => IsCancelEnabled, value); }
        }

        public bool IsApplyEnabled
        {
            get { return PropertyBag.Get(() => IsApplyEnabled); }
            set { PropertyBag.Set(() => IsApplyEnabled, value); }
        }

        [Localizable(true)]
        public abstract string DisplayName { get; }

        #endregion

        #region Internal Properties

        internal PageContainerViewModel PageContainerViewModel
        {
            get { return _pageContainerViewModel; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Perform any setup needed before the page is shown.
        /// </summary>
        protected virtual UIErrorCollection PrepareToBeShown()
        {
            return null;
        }

        /// <summary>
        /// This function should *only* be called by ControlHost
        /// </summary>
        internal UIErrorCollection PrepareToBeShownInternal()
        {
            // Runs off the UI thread; a null result means no errors.
            VerifyNotOnDispatcherThread();
            return PrepareToBeShown();
        }

        /// <summary>
        /// This is called to load data for the page.  It will be automatically called when moving to the page, however it is optional
        /// to use the data loaded in this method.
        /// </summary>
        public virtual void LoadPageData()
        {
        }

        /// <summary>
        /// This is called when finishing the Wizard. Here, subclasses will update the model to reflect UI state.
        /// </summary>
        protected virtual void Commit()
        {
        }

        /// <summary>
        /// This function validates the page, background thread.  If Validation fails and there are no actual errors to tell the user about,
        /// then ValidationText should be displayed.  If there are actual errors to display, they should be returned in the UIErrorCollection.
        /// </summary>
        /// <returns>A collection of errors to display</returns>
        protected virtual UIErrorCollection ValidatePage()
        {
            return null;
        }

        /// <summary>
        /// This is the calling method to perform OnUIThread validation.  If ValidateOnUIThread returns false, then ValidateOnBackgroundThread
        /// is not called.
        /// This method does *not* check for properties not having errors (e.g. via having a CallerMemberName) because validation of the
        /// individual fields can occur background by the property setter.
        /// You MUST call Dispatcher.VerifyAccess before modifying controls to do any UI validation.
        /// </summary>
        /// <returns>True to proceed onto UI And Background validation, false to not do background validation.</returns>
        internal bool PerformValidationOnUIThreadInternal()
        {
            Dispatcher.VerifyAccess();
            return ValidateOnUIThread();
        }

        /// <summary>
        /// This function validates the page, on the main UI thread.  Do **only** simple validation (e.g. that a control has data in it.
        /// You MUST call Dispatcher.VerifyAccess before modifying controls to do any UI validation.
        /// </summary>
        /// <returns>True if doing background validation is continue, false if validation failed</returns>
        protected virtual bool ValidateOnUIThread()
        {
            return true;
        }

        /// <summary>
        /// This is the calling method to perform background thread validation.  The method does *not* check for properties not having
        /// errors (e.g. via having a CallerMemberName) because validation of the individual fields can occur background
        /// by the property setter.
        /// You MUST call Dispatcher.VerifyAccess before modifying controls to do any UI validation.
        /// </summary>
        public UIErrorCollection PerformValidation()
        {
            VerifyNotOnDispatcherThread();
            return ValidatePage();
        }

        public virtual void InitPage()
        {
        }

        #endregion

        #region Protected UI Methods

        /// <summary>
        /// Click next button programmatically.
        /// </summary>
        protected void MoveNext()
        {
            // Does nothing when the container is not a wizard.
            var wizardViewModel = PageContainerViewModel as WizardBaseViewModel;
            if (wizardViewModel != null)
            {
                wizardViewModel.MoveNextCommand.Execute(null);
            }
        }

        #endregion

        #region Members Internally Visible To Tests

        internal void CancelOperationsInternal(bool preventNewOperations)
        {
            CancelOperations(preventNewOperations);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Performs the actual LoadPageData operation.  It wraps around LoadPageData (so the virtual one can just worry about calling that
        /// function a subset of times), and performs tracing.
        /// </summary>
        private void LoadPageDataInternal()
        {
            // LoadPageData must run on the UI thread; the timer measures how long the call blocks
            // it.
            Dispatcher.VerifyAccess();

            TraceMsg("LoadPageData()");

            using (new UIResponseTimer(string.Format(CultureInfo.InvariantCulture, "{0}.LoadPageData()", GetType())))
            {
                LoadPageData();
            }
        }

        private void UpdatePageState()
        {
            // Exactly one of the three flags is true, e.g. PageIndex 1 with current index 2 is
            // completed, with current 0 it is future.
            IsCurrentPage = (CurrentPageIndex == PageIndex);
            IsCompletedPage = (PageIndex < CurrentPageIndex);
            IsFuturePage = (PageIndex > CurrentPageIndex);
        }

        /// <summary>
        /// This function is called to run the Commit() method, handling an errors
        /// (which would normally leak back to the OS's UI thread if this function were not captured).
        /// </summary>
        internal void InternalCommit()
        {
            try
            {
                Commit();
            }
            catch (Exception e)
            {
                // Errors from Commit are shown to the user and swallowed, so the caller carries on
                // as though it succeeded.
                MessageDialog.ShowError(DialogHost, e);
            }
        }

        #endregion
    }
}
