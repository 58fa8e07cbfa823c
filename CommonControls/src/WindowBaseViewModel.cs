/*
 * Base view model for a window that tracks its title, visibility and registration with an
 * IDialogHostStack resolved from the Unity container. WindowOpened and WindowClosed must
 * alternate: opening pushes the window onto the stack and raises Loaded, closing pops it and
 * raises Closed, and a call out of turn throws. Close raises RequestClose and then cancels
 * operations. InitOnBackgroundThread runs the virtual background hook once, and only off the
 * dispatcher thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Obrotro.Console.CommonControls.Annotations;
using Obrotro.Console.CommonControls.DialogHost;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls
{
    public abstract class WindowBaseViewModel : ViewModelBase
    {
        private string _windowTitle;
        private bool _registeredWithDialogHostStack;
        private bool _backgroundInitPerformed;

        public event EventHandler<WindowCloseEventArgs> RequestClose;
        public event EventHandler Loaded;
        public event EventHandler Closed;

        protected WindowBaseViewModel(IUnityContainer container)
            : base(container)
        {
        }

        protected WindowBaseViewModel(IUnityContainer container, [Localizable(true)]string title)
            : base(container)
        {
            WindowTitle = title;
        }

        protected WindowBaseViewModel(IUnityContainer container, bool safeForNonDispatcherThread)
            : base(container, safeForNonDispatcherThread)
        {
        }

        [Localizable(true)]
        public string WindowTitle
        {
            get
            {
                return _windowTitle;
            }

            protected set
            {
                // Ordinal comparison, so titles that differ only by case or culture still count as
                // a change; an equal value returns early and raises no PropertyChanged.
                if (string.Equals(_windowTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _windowTitle = value;
                OnPropertyChanged(() => WindowTitle);
            }
        }

        protected void Close(bool canceled)
        {
            // RequestClose listeners run before operations are cancelled; preventNewOperations
            // true stops any further operation from starting afterwards.
            OnRequestClose(canceled);
            CancelOperations(preventNewOperations: true);
        }

        protected virtual void OnRequestClose(bool canceled)
        {
            if (RequestClose != null)
            {
                RequestClose(this, new WindowCloseEventArgs(canceled));
            }
        }

        protected virtual void OnLoaded()
        {
            // IsVisible is set before Loaded fires, so handlers already see the window as visible.
            IsVisible = true;
            FireEvent(Loaded);
        }

        protected virtual void OnClosed()
        {
            IsVisible = false;
            FireEvent(Closed);
        }

        protected bool IsVisible
        {
            get;
            private set;
        }

        public bool ShowInTaskBar { get; protected set; }

        public bool ShowMinimizeMaximizeButton { get; protected set; }

        [UsedImplicitly]
        public void WindowOpened(Window window)
        {
            // A second WindowOpened without an intervening WindowClosed would push the window
            // twice, so it throws instead.
            if (_registeredWithDialogHostStack)
            {
                throw new InvalidOperationException("Bad internal state: Window opening with DialogHost already set");
            }

            _registeredWithDialogHostStack = true;
            // The window goes onto the stack before OnLoaded, so Loaded handlers run with it
            // already registered.
            DialogHostStack.PushWindow(window);
            OnLoaded();
        }

        [UsedImplicitly]
        public void WindowClosed()
        {
            if (!_registeredWithDialogHostStack)
            {
                throw new InvalidOperationException("Bad internal state: Window closing with no DialogHost");
            }

            // If PopDialogHost throws, the flag stays set and OnClosed is not called.
            DialogHostStack.PopDialogHost();
            _registeredWithDialogHostStack = false;
            OnClosed();
        }

        /// <summary>
        /// Initialize application state on the background (non UI thread).
        /// </summary>
        public void InitOnBackgroundThread()
        {
            VerifyNotOnDispatcherThread();

            // The flag is set before the hook runs, so a second call throws even when the first
            // call's hook threw.
            if (_backgroundInitPerformed)
            {
                throw new InvalidOperationException("InitOnBackgroundThread has already been called");
            }

            _backgroundInitPerformed = true;

            try
            {
                OnInitOnBackgroundThread();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Performs actions in a background thread.
        /// </summary>
        protected virtual void OnInitOnBackgroundThread()
        {
        }

        private IDialogHostStack DialogHostStack
        {
            [DebuggerStepThrough]
            get { return Container.Resolve<IDialogHostStack>(); }
        }
    }

}
