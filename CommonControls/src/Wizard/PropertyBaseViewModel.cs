using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Wizard
{
    /// <summary>
    /// Base class for property dialogs. This class provides  ok/cancel/apply functionality and a central
    /// commit mechanism for the pages.
    /// </summary>
    public abstract class PropertyBaseViewModel : PageContainerViewModel
    {
        #region constructor

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="container">UnityContainer</param>
        /// <param name="title">the title of the property page.</param>
        protected PropertyBaseViewModel(IUnityContainer container, [Localizable(true)] string title) 
            : this(container, title, false) 
        {        
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="container"></param>
        protected PropertyBaseViewModel(IUnityContainer container)
            : this(container, null, false)
        {        
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="canCancelCommit"></param>
        protected PropertyBaseViewModel(IUnityContainer container, bool canCancelCommit)
            : this(container, null, canCancelCommit)
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="title"></param>
        /// <param name="canCancelCommit">If set to <c>true</c> then commit operations are cancelable, otherwise they are not.</param>
        protected PropertyBaseViewModel(IUnityContainer container, [Localizable(true)] string title, bool canCancelCommit)
            : base(container, title, canCancelCommit)
        {
            // Cancel closes with true and commits nothing. Apply commits and keeps the dialog
            // open. OK commits and closes.
            _cancelCommand = new SimpleCommand(delegate { OnRequestClose(true); });
            _applyCommand = new SimpleCommand(delegate { CommitInternal(false); });
            _okCommand = new SimpleCommand(delegate { CommitInternal(true); });

            HasApplyButton = true;
        }

        #endregion constructor

        #region UI thread methods

        /// <summary>
        /// This method is called when all wizard pages have been loaded.
        /// </summary>
        protected override void PagesLoaded()
        {
            // Each page's apply flag feeds the shared Apply command, so any change recomputes the
            // button state.
            foreach (var i in Pages)
            {
                i.IsApplyEnabledChanged += delegate
                {
                    UpdateApplyEnabled();
                };
            }

            // Sets the initial Apply state once all subscriptions exist. Without this call it
            // would stay at its initial value until a page flag changed.
            UpdateApplyEnabled();
            base.PagesLoaded();
        }

        /// <summary>
        /// Checks if it shall be allowed to enable or disable the apply button and sets the apply button state accordingly.
        /// </summary>
        /// <returns>the apply button's new state.</returns>
        private bool UpdateApplyEnabled()
        {
            bool r = false;
            // r is captured by the delegate and returned after Invoke, so Invoke must complete
            // synchronously.
            Invoke(delegate
            {
                // With SupportsDisabledApplyButton false, Apply is always enabled. Otherwise it is
                // enabled when at least one page has IsApplyEnabled. Example: flags [false, true,
                // false] give enabled.
                var newState = SupportsDisabledApplyButton ? Pages.Any(p => p.IsApplyEnabled) : true;
                _applyCommand.CanExecute = newState;
                r = newState;
            });
            return r;
        }

        #endregion UI thread methods

        #region public properties and methods

        /// <summary>
        /// Gets the Cancel command.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
        }

        /// <summary>
        /// Gets the Apply command.
        /// </summary>
        public ICommand ApplyCommand
        {
            get { return _applyCommand; }
        }

        /// <summary>
        /// Gets the ok command.
        /// </summary>
        public ICommand OkCommand
        {
            get { return _okCommand; }
        }

        /// <summary>
        /// Gets or sets the flag indicating whether or not the OK command is executable by the user.
        /// </summary>
        protected bool OkCommandCanExecute
        {
            // Lets derived dialogs block OK independently of Apply.
            get { return _okCommand.CanExecute; }
            set { _okCommand.CanExecute = value; }
        }

        /// <summary>
        /// Gets or sets a flag indicating whether the container has an apply button or not.
        /// </summary>
        /// <remarks>The default is true.</remarks>
        public bool HasApplyButton
        {
            get { return PropertyBag.Get(() => HasApplyButton); }
            set { PropertyBag.Set(() => HasApplyButton, value); }
        }

        /// <summary>
        /// Gets or sets a flag indicating whether it is allowed to disable the apply button.
        /// </summary>
        /// <remarks>The default value is false</remarks>
        public bool SupportsDisabledApplyButton
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.Get(() => SupportsDisabledApplyButton); }
            // This setter does not recompute the Apply state. That happens only in PagesLoaded and
            // on page IsApplyEnabled changes.
            set { PropertyBag.Set(() => SupportsDisabledApplyButton, value); }
        }

        #endregion public properties and methods

        #region private fields

        private readonly SimpleCommand _cancelCommand;
        private readonly SimpleCommand _applyCommand;
        private readonly SimpleCommand _okCommand;

        #endregion private fields
    }
}
