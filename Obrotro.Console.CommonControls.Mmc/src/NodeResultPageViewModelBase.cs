/*
 * Base view model for a result pane. It resolves the IResultPaneContext from the container and
 * reacts to its Shown and Hidden events. On show, it can refresh through RefreshCommand. Refresh
 * availability depends on Refreshing, RefreshEnabled and any open blocking popup, and each change
 * pushes action and selection commands to the context through UpdateCommandState. Selected items
 * are taken from the assigned ListView, and bursts of changes are debounced before
 * SelectionItemsChangedHandler runs. Action commands must be added before the first command
 * update, because reading them locks the command provider.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Services;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.ErrorHandling;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    public abstract class NodeResultPageViewModelBase : ViewModelBase, IContextMenuOwner
    {
        /// <summary>
        /// Concrete command behind RefreshCommand; its CanExecute flag is recomputed in
        /// RefreshCommandState.
        /// </summary>
        private SimpleCommand _simpleRefreshCommand;
        /// <summary>
        /// Stays true from the first blocking popup until the next popup close, even if a
        /// non-blocking popup is shown in between.
        /// </summary>
        private bool _popUpBlockingRefresh;
        /// <summary>
        /// Created without a tab, so a RefreshNode result from its commands does not trigger a
        /// refresh through Tab.Parent.
        /// </summary>
        private readonly NodeCommandProvider _commandProvider;

        protected NodeResultPageViewModelBase(IUnityContainer container)
            : base(container)
        {
            // Set before CreateCommands and before the change handlers are registered. The initial
            // CanExecute therefore sees RefreshEnabled true and Refreshing false, and no handler
            // runs before _simpleRefreshCommand exists.
            RefreshOnShown = true;
            RefreshEnabled = true;

            ResultPaneContext = container.Resolve<IResultPaneContext>();

            ResultPaneContext.Shown += ResultPaneShown;
            ResultPaneContext.Hidden += ResultPaneHidden;

            _commandProvider = new NodeCommandProvider(container);

            // Must come before the handler registrations below, because RefreshCommandState
            // dereferences _simpleRefreshCommand.
            CreateCommands();

            // Any change to RefreshEnabled or Refreshing recomputes CanExecute and pushes commands
            // to the result pane again.
            RegisterOnPropertyChangedHandler(() => RefreshEnabled, RefreshCommandState);

            // ErrorVisibility and RefreshAnimationVisibility are computed from ErrorInfo and
            // Refreshing and are linked to them here.
            LinkDependentProperty(() => ErrorInfo, () => ErrorVisibility);
            LinkDependentProperty(() => Refreshing, () => RefreshAnimationVisibility);

            RegisterOnPropertyChangedHandler(() => Refreshing, RefreshCommandState);

        }

        /// <summary>
        /// Defaults to null; subclasses may supply a value.
        /// </summary>
        [Localizable(false)]
        public virtual string ShortName
        {
            get { return null; }
        }

        #region Node/ResultPane Lifecycle

        /// <summary>
        /// The order is BeforeNodeShown, then the optional refresh, then NodeShown, so setup done
        /// in BeforeNodeShown is in place before Refresh runs.
        /// </summary>
        private void ResultPaneShown(object sender, System.EventArgs e)
        {
            BeforeNodeShown();

            if (RefreshOnShown)
            {
                RefreshCommand.Execute(null);
            }

            NodeShown();
        }

        private void ResultPaneHidden(object sender, System.EventArgs e)
        {
            NodeHidden();
        }

        protected virtual void BeforeNodeShown()
        {

        }

        /// <summary>
        /// Reports the runtime type name, so each subclass is recorded as its own screen.
        /// </summary>
        protected virtual void NodeShown()
        {
            var analyticsService = Container.Resolve<IAnalyticsService>();
            analyticsService.ScreenView(GetType().ToString());
        }


        protected virtual void NodeHidden()
        {
        }

        #endregion

        public IResultPaneContext ResultPaneContext { get; private set; }

        public Visibility RefreshAnimationVisibility
        {
            get
            {
                return Refreshing ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool Refreshing
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<bool>(); }
            protected set { PropertyBag.SetAuto(value); }
        }

        public void PerformRefresh()
        {
            //Don't stomp old data with refreshes that are
            // delayed (perhaps due to title-bar refresh)
            var scopeNodeViewModel = ResultPaneContext.NodeViewModel as ScopeNodeViewModelBase;
            // Nodes that are not ScopeNodeViewModelBase always refresh; scope nodes refresh only
            // while visible.
            if (scopeNodeViewModel == null || scopeNodeViewModel.IsVisible())
            {
                RefreshInternal();
            }
        }

        public ICommand RefreshCommand { get; private set; }

        public int SelectionCount
        {
            get
            {
                // Returns 0 until a list view has been assigned.
                return NodeSelectedItems != null ? NodeSelectedItems.Count : 0;
            }
        }

        protected IList NodeSelectedItems { get; private set; }

        protected bool RefreshOnShown { get; set; }

        protected void ShowInPageError([Localizable(true)]object error)
        {
            // A null error clears the in-page error instead of showing an empty one.
            if (error == null)
            {
                ClearInPageError();
            }
            else
            {
                ErrorInfo = new ErrorViewModel(Container, error);
            }
        }

        protected void ShowInPageError([Localizable(true)]object errorContent, System.Exception ex)
        {
            // Cancellation clears the error area instead of reporting it; this overload and the
            // next behave the same way.
            if (ex is System.OperationCanceledException)
            {
                ClearInPageError();
            }
            else
            {
                ErrorInfo = new ErrorViewModel(Container, errorContent, ex);
            }

        }

        protected void ShowInPageError(System.Exception ex)
        {
            if (ex is System.OperationCanceledException)
            {
                ClearInPageError();
            }
            else
            {
                ErrorInfo = new ErrorViewModel(Container, ex);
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

        public Visibility ErrorVisibility
        {
            get
            {
                return (ErrorInfo != null) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Calls GetActionCommands, which locks the command provider. After the first call,
        /// AddCommand throws InvalidOperationException.
        /// </summary>
        internal void UpdateCommandState()
        {
            ResultPaneContext.UpdateCommands(GetActionCommands(), GenerateSelectionCommandGroups());
        }

        #region Refresh

        private void CreateCommands()
        {
            _simpleRefreshCommand = NewSimpleCommand(RefreshInternal);
            // Refresh is allowed only when no refresh is running and refresh is enabled.
            _simpleRefreshCommand.CanExecute = !Refreshing && RefreshEnabled;
            RefreshCommand = _simpleRefreshCommand;
        }

        private void RefreshInternal()
        {
            this.Refresh();
        }

        protected abstract void Refresh();

        public bool RefreshEnabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.PropertyBag.GetAuto<bool>(); }
            set { this.PropertyBag.SetAuto(value); }
        }

        protected void RefreshCommandState()
        {
            // Recomputed before UpdateCommandState, so the pushed commands reflect the new flag.
            _simpleRefreshCommand.CanExecute = !Refreshing && RefreshEnabled;
            UpdateCommandState();

        }

        #endregion

        #region Selection handling

        /// <summary>
        /// Assigning the same list again does nothing; a different list replaces the cached
        /// selection.
        /// </summary>
        public ListView NodesListView
        {
            get
            {
                return _nodesListView;
            }

            set
            {
                if (ReferenceEquals(_nodesListView, value))
                {
                    return;
                }

                _nodesListView = value;

                //We need to cache a reference to the selected items so we can send it to the MMC
                // on selection changed. However, it doesn't implement INotifyCollectionChanged, so
                // we keep it on a best-effort basis
                SetSelectedItems(_nodesListView.SelectedItems);

            }
        }

        private ListView _nodesListView;

        #endregion

        #region Popups

        public NodePopupViewModel PopupContent
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.PropertyBag.GetAuto<NodePopupViewModel>(); }
            private set { this.PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// blockRefresh accumulates across calls: once a blocking popup is shown, refresh stays
        /// disabled until ClosePopup. The previous popup's Close handler is removed, so only the
        /// current popup can close the view.
        /// </summary>
        protected void DisplayPopupScreen(NodePopupViewModel nodePopupViewModel, bool blockRefresh)
        {
            _popUpBlockingRefresh = _popUpBlockingRefresh || blockRefresh;

            if (_popUpBlockingRefresh)
            {
                //Can't allow refresh until we are back on the normal page
                //Rather than disabling buttons checks throughout
                //  Refresh, just disable the button as well
                RefreshEnabled = false;
            }

            if (PopupContent != null)
            {
                PopupContent.Close -= ClosePopup;
            }

            nodePopupViewModel.Close += ClosePopup;

            PopupContent = nodePopupViewModel;
        }

        private void ClosePopup(object sender, System.EventArgs e)
        {
            // Unsubscribes before clearing PopupContent so the closed popup no longer reaches this
            // view model.
            PopupContent.Close -= ClosePopup;

            PopupContent = null;
            // Any blocking popup shown since the last close keeps refresh disabled until this close.
            if (_popUpBlockingRefresh)
            {
                RefreshEnabled = true;
                _popUpBlockingRefresh = false;
            }
        }

        #endregion

        #region AddCommand
        protected IList GetSelectedItems()
        {
            return NodeSelectedItems;
        }

        protected virtual void SelectionItemsChangedHandler()
        {
        }

        /// <summary>
        /// Only collections that implement INotifyCollectionChanged get a change handler; others
        /// are only stored and read on demand.
        /// </summary>
        private void SetSelectedItems(IList selectedItems)
        {
            NodeSelectedItems = selectedItems;

            var notifyCollectionChanged = NodeSelectedItems as INotifyCollectionChanged;

            if (notifyCollectionChanged == null)
            {
                return;
            }

            //Sometimes updates to the ListView/MMC framework happen in bulk (i.e. 1000+ notifications
            // in a very short period of time). We don't want to lock up the MMC UI or perform the listview
            // query over and over, so we forward the events using a debounce filter
            var eventForwarder = new DebounceEventForwarder<NotifyCollectionChangedEventArgs>(
                (s, e) => this.SelectionItemsChangedHandler());

            // Every change passes through the debounce forwarder, so a burst of changes leads to
            // SelectionItemsChangedHandler calls filtered by that forwarder, not one call per
            // change.
            notifyCollectionChanged.CollectionChanged += (s, e) => eventForwarder.EventSink(s, e);
        }



        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Force that only ActionNodeCommands can be add to this results pane")]
        protected void AddCommand(ActionNodeCommand command)
        {
            // The container is given to the command before it is wrapped by the provider.
            command.Container = Container;

            // Throws InvalidOperationException once GetActionCommands has run, so commands must be
            // added before the first UpdateCommandState.
            _commandProvider.AddCommand(command);
        }

        /// <summary>
        /// Create all the selection-based commands. This is called when selection changes (so excessive use 
        /// may impact performance), or when refresh is enabled/disabled.
        /// </summary>
        public IEnumerable<ResultPaneSelectionCommandGroup> GenerateSelectionCommandGroups()
        {
            // Selection groups come first, then sub-selection groups, with null entries dropped
            // from both.
            var allSelectionCommands = new List<ResultPaneSelectionCommandGroup>();

            allSelectionCommands.AddRange(CreateSelectionCommands().Where(x => x != null));
            allSelectionCommands.AddRange(CreateSubSelectionCommands().Where(x => x != null));

            return allSelectionCommands;
        }

        /// <summary>
        /// Create all the "master" commands that are always visible on the result pane. 
        /// this is called when refresh is enabled/disabled.
        /// </summary>
        protected virtual IList<MmcCommandViewModel> GetActionCommands()
        {
            // Returns the provider's live list and locks it against further additions.
            return _commandProvider.GetCommands();
        }

        protected virtual IList<ResultPaneSelectionCommandGroup> CreateSelectionCommands()
        {
            return new List<ResultPaneSelectionCommandGroup>();
        }

        protected virtual IList<ResultPaneSelectionCommandGroup> CreateSubSelectionCommands()
        {
            return new List<ResultPaneSelectionCommandGroup>();
        }
        #endregion

        public System.Guid ViewId
        {
            get { return ResultPaneContext.ViewId; }
        }

        /// <summary>
        /// True lets the list's context menu open; ListAndDetailsTabView marks the event handled
        /// when this returns false.
        /// </summary>
        public virtual bool ShouldShowContextMenu(string contextMenuName, object originalSource)
        {
            return true;
        }
    }
}
