using System;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// Represents a Subpage used inside a <see cref="PageBaseViewModel">wizard page</see>. 
    /// </summary>
    public abstract class SubpageViewModel : ViewModelBase
    {
        #region constructor

        /// <summary>
        /// Constructs a new Subpage object
        /// </summary>
        protected SubpageViewModel(IUnityContainer container) : base(container)
        { }

        #endregion constructor

        #region public properties and methods

        /// <summary>
        /// Gets a value indicating whether the next subpage (or wizard) button is enabled.
        /// </summary>
        public bool IsNextEnabled
        {
            get { return PropertyBag.Get(() => IsNextEnabled); }
            set { PropertyBag.Set(() => IsNextEnabled, value); }
        }

        #endregion public properties and methods

        #region protected properties and methods

        /// <summary>
        /// Called for validation when navigating from the current subpage to another subpage. It shall append any error messages 
        /// to the given <paramref name="errors"/> collection.
        /// </summary>
        protected virtual void ValidatePage(UIErrorCollection errors)
        { }

        /// <summary>
        /// Called when the subpage is shown.
        /// </summary>
        protected virtual void OnShown()
        { }

        /// <summary>
        /// Called when the subpage is hidden.
        /// </summary>
        protected virtual void OnHidden()
        { }

        #endregion protected properties and methods

        #region internal properties and methods

        /// <summary>
        /// Exceptions from OnHidden are shown to the user and swallowed, so hiding a subpage always
        /// completes.
        /// </summary>
        internal void InternalOnHidden()
        {
            try
            {
                OnHidden();
            }
            catch (Exception exception)
            {
                ShowErrorMessage(exception);
            }
        }

        /// <summary>
        /// Unlike hiding, exceptions from OnShown and ValidatePage reach the caller.
        /// </summary>
        internal void InternalOnShown()
        {
            OnShown();
        }

        /// <summary>
        /// The caller owns the collection. The subpage only appends errors, and an unchanged
        /// collection means the subpage is valid.
        /// </summary>
        internal void InternalValidatePage(UIErrorCollection errors)
        {
            ValidatePage(errors);
        }

        #endregion internal properties and methods
    }
}
