using Obrotro.Console.CommonControls.Annotations;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// A page which contains a subpage.  This subpage is responsible for handling displaying the bulk of the data.
    /// </summary>
    public abstract class PageBaseWithSubpageViewModel : PageBaseViewModel
    {
        #region Member Variables

        /// <summary>
        /// Set when a subpage is assigned while this page is not current, so its shown notification
        /// is delayed until the page is next prepared.
        /// </summary>
        private bool _propagateOnShown;

        #endregion

        #region Constructor

        protected PageBaseWithSubpageViewModel(IUnityContainer container)
            : base(container)
        {
            // Page Next state follows the subpage; with no subpage it is enabled.
            RegisterOnPropertyChangedHandler(() => Subpage.IsNextEnabled, SubPageNextEnabledChanged);
        }

        #endregion

        #region Protected Properties / Methods

        /// <summary>
        /// This function changes the displayed subpage to the specified SubpageViewModel.
        /// </summary>
        /// <param name="page">The subpage to display.</param>
        protected void ChangeSubpage([NotNull]SubpageViewModel page)
        {
            Dispatcher.VerifyAccess();

            // Reassigning the same subpage is a no-op, so it is not hidden and reshown.
            if (ReferenceEquals(page, Subpage))
            {
                return;
            }

            if (Subpage != null)
            {
                // The outgoing subpage is hidden before the new one is assigned.
                Subpage.InternalOnHidden();
            }

            Subpage = page;
            // Cleared so a pending notification for a replaced subpage is dropped.
            _propagateOnShown = false;

            if (Subpage != null)
            {
                // if we're on the current page, notify that the subpage should show itself
                if (IsCurrentPage)
                {
                    // Shown inside a progress window because the page is already visible and will
                    // not be prepared again.
                    MessageDialog.ShowProgressWindow(DialogHost, Subpage.InternalOnShown);
                }
                else
                {
                    // otherwise, the subpage will be shown when we're moved to
                    _propagateOnShown = true;
                }
            }
        }

        protected override UIErrorCollection PrepareToBeShown()
        {
            if (_propagateOnShown)
            {
                // Cleared before calling so the notification happens at most once per assignment.
                _propagateOnShown = false;
                if (Subpage != null)
                {
                    Subpage.InternalOnShown();
                }
            }
            return base.PrepareToBeShown();
        }

        protected override UIErrorCollection ValidatePage()
        {
            var errors = base.ValidatePage();
            if (Subpage != null)
            {
                // An empty collection is created so the subpage always has a target to add its
                // errors to.
                if (errors == null)
                {
                    errors = new UIErrorCollection();
                }
                Subpage.InternalValidatePage(errors);
            }
            return errors;
        }
        #endregion
        #region Public Properties

        public SubpageViewModel Subpage
        {
            get { return PropertyBag.Get(() => Subpage); }
            private set { PropertyBag.Set(() => Subpage, value); }
        }
        #endregion

        #region Private Methods
        private void SubPageNextEnabledChanged()
        {
            // A null subpage leaves Next enabled; otherwise it mirrors the subpage.
            IsNextEnabled = Subpage == null || Subpage.IsNextEnabled;
        }
        #endregion

    }

}
