/*
 * View-model bases for detail tabs shown for the nodes selected in a list. A tab runs OnLoaded on
 * its first show only. Every show reports a screen view and then calls OnShown, which by default
 * refreshes the page. A refresh raises RefreshingPageInBackground off the dispatcher thread and
 * RefreshingPageInForeground on it. Failures become an ErrorViewModel in ErrorInfo, except
 * cancellations, which clear it. DetailsTabProvider builds the tab for a given selection.
 */
namespace Obrotro.Console.CommonControls.Mmc
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Input;

    using Obrotro.Console.Common;
    using Obrotro.Console.Common.Services;
    using Obrotro.Console.CommonControls.Commands;
    using Obrotro.Console.CommonControls.Mmc.Bridge;
    using Obrotro.Console.CommonControls.Mmc.Controls;
    using Obrotro.Console.CommonControls.ErrorHandling;

    using Microsoft.Practices.Unity;

    public abstract class DetailsTabBaseViewModel<TNode> : ViewModelBase, IUniqueIdentifier where TNode : class
    {
        private readonly string _tabid;
        private bool _loaded;

        private readonly SimpleCommand _refreshCommand;

        protected DetailsTabBaseViewModel(
            IUnityContainer container,
            [Localizable(true)] object header,
            IList<TNode> selectedNodeItems)
            : base(container)
        {
            if (selectedNodeItems == null)
            {
                throw new ArgumentNullException("selectedNodeItems");
            }

            Header = header;
            SelectedNodeItems = selectedNodeItems;
            // The runtime type name is used, so every instance of one tab class returns the same
            // identifier from GetUniqueIdentifier.
            _tabid = GetType().ToString();
            // RefreshAnimationVisibility is computed from IsRefreshing, so the two are linked for
            // change notification.
            LinkDependentProperty((Expression<Func<bool>>)(() => IsRefreshing), (Expression<Func<Visibility>>)(() => RefreshAnimationVisibility));
            _refreshCommand = NewSimpleCommand(PerformRefresh);            
        }

        public object Header
        {
            get { return PropertyBag.GetAuto<object>(); }
            protected set { PropertyBag.SetAuto(value); }
        }

        public IList<TNode> SelectedNodeItems { get; private set; }

        public TNode SelectedNodeItem
        {
            // Null when the selection is empty, because TNode is a reference type.
            get { return SelectedNodeItems.FirstOrDefault(); }
        }

        public bool IsRefreshing
        {
            get { return PropertyBag.GetAuto<bool>(); }
            protected set { PropertyBag.SetAuto(value); }
        }

        public Visibility RefreshAnimationVisibility
        {
            get { return IsRefreshing ? Visibility.Visible : Visibility.Collapsed; }
        }

        public ICommand RefreshCommand
        {
            get { return _refreshCommand; }
        }

        public ListAndDetailsResultPaneTabViewModelBase<TNode> ParentTab { get; private set; }

        internal void OnShownInternal()
        {
            if (!_loaded)
            {
                _loaded = true;
                OnLoaded();
            }

            // Reported on every show, not only the first, under the concrete tab type's name.
            Container.Resolve<IAnalyticsService>().ScreenView(GetType().ToString());

            OnShown();
        }

        internal void OnHiddenInternal()
        {
            OnHidden();
        }

        internal void SetParentTab(ListAndDetailsResultPaneTabViewModelBase<TNode> parent)
        {
            ParentTab = parent;
        }

        protected void ShowInPageError([Localizable(true)] object error)
        {
            // Passing null is another way to clear the error.
            if (error == null)
            {
                ClearInPageError();
                return;
            }

            ErrorInfo = new ErrorViewModel(Container, error);
        }

        protected void ShowInPageError([Localizable(true)] object errorContent, Exception ex)
        {
            // A cancelled operation is not treated as an error, and any error already shown is
            // cleared.
            if (!(ex is OperationCanceledException))
            {
                ErrorInfo = new ErrorViewModel(Container, errorContent, ex);
            }
            else
            {
                ClearInPageError();
            }
        }

        protected void ShowInPageError(Exception ex)
        {
            if (!(ex is OperationCanceledException))
            {
                ErrorInfo = new ErrorViewModel(Container, ex);
            }
            else
            {
                ClearInPageError();
            }
        }

        protected void ClearInPageError()
        {
            ErrorInfo = null;
        }

        public ErrorViewModel ErrorInfo
        {
            get { return PropertyBag.GetAuto<ErrorViewModel>(); }
            private set { PropertyBag.SetAuto(value); }
        }

        protected event EventHandler RefreshingPageInBackground;

        protected event EventHandler RefreshingPageInForeground;

        protected virtual void OnLoaded()
        {
        }

        protected virtual void OnShown()
        {
            PerformRefresh();
        }

        private void PerformRefresh()
        {
            // && binds tighter than ||, so this returns when a refresh is already running, shown
            // by CanExecute being false, or when neither event has a subscriber.
            if (!_refreshCommand.CanExecute || RefreshingPageInBackground == null && RefreshingPageInForeground == null)
            {
                return;
            }

            // Disabling the command is also the re-entry guard. It must be turned back on by every
            // path below, or refresh stays disabled for good.
            _refreshCommand.CanExecute = false;

            if (RefreshingPageInBackground != null)
            {
                IsRefreshing = true;

                // The background and foreground raisers are passed in order with ShowInPageError
                // for failures. The last action clears IsRefreshing and re-enables the command.
                RunBackgroundTask(
                    OnRefreshPageBackground,
                    OnRefreshPageForeground,
                    ShowInPageError,
                    () =>
                        {
                            IsRefreshing = false;
                            _refreshCommand.CanExecute = true;
                        });
            }
            else
            {
                // With only foreground subscribers the refresh runs synchronously, and finally
                // re-enables the command even when a handler throws.
                try
                {
                    OnRefreshPageForeground();
                }
                catch (Exception ex)
                {
                    ShowInPageError(ex);
                }
                finally
                {
                    _refreshCommand.CanExecute = true;
                }
            }
        }

        protected virtual void OnHidden()
        {
        }

        public string GetUniqueIdentifier()
        {
            return _tabid;
        }

        protected void OnRefreshPageBackground()
        {
            VerifyNotOnDispatcherThread();

            // The delegate is copied first so a handler removed between the check and the call
            // cannot cause a null invocation.
            var handler = RefreshingPageInBackground;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected void OnRefreshPageForeground()
        {
            // Foreground handlers touch bound state, so this throws if called from the background
            // thread.
            Dispatcher.VerifyAccess();

            var handler = RefreshingPageInForeground;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected IResultPaneContext ResultPaneContext
        {
            // Resolved from the container on each read, so the context depends on the container's
            // registration at that moment.
            [System.Diagnostics.DebuggerStepThrough]
            get { return Container.Resolve<IResultPaneContext>(); }
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "This class exists only to provide additional edit time error reporting")]
    public abstract class DetailsTabBaseViewModel_DesignInstance : DetailsTabBaseViewModel<object>
    {
        protected DetailsTabBaseViewModel_DesignInstance()
            : base(null, null, null)
        {
        }
    }

    public abstract class DetailsTabProvider<TItem> : ViewModelBase
        where TItem : class
    {
        /// <summary>
        /// Called with the current selection. Implementations choose which tab view model
        /// represents it.
        /// </summary>
        public abstract DetailsTabBaseViewModel<TItem> GetDetailsTab(IEnumerable<TItem> selection);

        protected DetailsTabProvider(IUnityContainer container)
            : base(container)
        {
        }
    }
}
