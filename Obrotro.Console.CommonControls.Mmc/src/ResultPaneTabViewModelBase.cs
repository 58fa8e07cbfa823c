/*
 * Base view models for one tab of a tabbed result pane, holding the header, tooltip, refresh
 * state, an in-page error and the tab's action commands. The constructor marks a refresh as
 * requested. OnShownInternal then runs OnLoaded once, refreshes if a refresh is pending, reports a
 * screen view and calls OnShown. Refresh ignores calls while IsRefreshing is true, and this class
 * never sets IsRefreshing back to false, so derived classes must clear it. Action commands may be
 * added only until ActionCommands is first read, which locks the list. The generic subclass tracks
 * a replaceable selection list whose change events pass through a forwarder into
 * OnSelectedItemsChanged, which updates command states and the selection text.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Obrotro.Console.Common.Services;
using Obrotro.Console.CommonControls.ErrorHandling;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
	public abstract class ResultPaneTabViewModelBase : ViewModelBase, IActionsTab, IContextMenuOwner
	{
		/// <summary>
		/// Created with this tab as owner; holds the TabbedActionNodeCommands that ActionCommands
		/// returns.
		/// </summary>
		private readonly NodeCommandProvider _actionCommandProvider;
		/// <summary>
		/// Set on the first read of ActionCommands; after that AddCommand(TabbedActionNodeCommand)
		/// throws.
		/// </summary>
		private bool _tabCommandsLocked;
		/// <summary>
		/// Set by the constructor and RequestRefresh, and cleared only by OnRefreshInternal, so a
		/// tab refreshes the first time it is shown.
		/// </summary>
		private bool _refreshRequested;
		/// <summary>
		/// Guards OnLoaded so it runs on the first show only.
		/// </summary>
		private bool _loaded;

		protected ResultPaneTabViewModelBase(IUnityContainer container, [Localizable(true)] string header)
			: base(container)
		{
			_actionCommandProvider = new NodeCommandProvider(Container, this);

			Header = header;
			// RefreshAnimationVisibility and ErrorVisibility are computed from these properties
			// and have no setters of their own, so they are linked to their sources.
			LinkDependentProperty(() => IsRefreshing, () => RefreshAnimationVisibility);
			LinkDependentProperty(() => ErrorInfo, () => ErrorVisibility);

			RequestRefresh();
			// The command goes through OnRefreshInternal, which clears a pending request before
			// refreshing; calling Refresh directly leaves the request pending.
			RefreshCommand = NewSimpleCommand(OnRefreshInternal);
		}

		[Localizable(false)]
		public virtual string ShortName { get { return null; } }

		internal void SetParent(TabbedResultPaneViewModelBase parent)
		{
			Parent = parent;
		}

		public TabbedResultPaneViewModelBase Parent { get; private set; }

		public string Header { get { return PropertyBag.GetAuto<string>(); } protected set { PropertyBag.SetAuto(value); } }

		public object ToolTip { [DebuggerStepThrough] get { return PropertyBag.GetAuto<object>(); } protected set { PropertyBag.SetAuto(value); } }

		public IEnumerable<MmcCommandViewModel> ActionCommands
		{
			get
			{
				// Custom commands are gathered only on the first read. They must be added before
				// the lock is set, because AddCommand throws once the list is locked.
				if (!_tabCommandsLocked)
				{
					// Give the CommandProvider a chance first
					var customCommandProvider = Container.Resolve<CustomCommandProvider>();
					foreach (TabbedActionNodeCommand command in customCommandProvider.GenerateTabCommands(this))
					{
						AddCommand(command);
					}
				}

				_tabCommandsLocked = true;
				return _actionCommandProvider.GetCommands();
			}
		}

		public virtual bool AnyItemsSelected { get { return false; } }

		public virtual string SelectionDisplayName { get { return string.Empty; } }

		public bool IsRefreshing { get { return PropertyBag.GetAuto<bool>(); } protected set { PropertyBag.SetAuto(value); } }

		public Visibility RefreshAnimationVisibility { get { return IsRefreshing ? Visibility.Visible : Visibility.Collapsed; } }

		public ICommand RefreshCommand { get; private set; }

		public bool IsTabSelected { get { return IsSelected; } }

		/// <summary>
		/// Set only by SelectedTabKnown and never cleared here.
		/// </summary>
		protected bool IsSelectedTabKnown { get; private set; }

		public ErrorViewModel ErrorInfo { get { return PropertyBag.GetAuto<ErrorViewModel>(); } private set { PropertyBag.SetAuto(value); } }

		public Visibility ErrorVisibility { get { return ErrorInfo == null ? Visibility.Collapsed : Visibility.Visible; } }

		public virtual IList<ResultPaneSelectionCommandGroup> CreateSelectionCommands()
		{
			return new List<ResultPaneSelectionCommandGroup>();
		}

		public virtual IList<ResultPaneSelectionCommandGroup> CreateSubSelectionCommands()
		{
			return new List<ResultPaneSelectionCommandGroup>();
		}

		public virtual void UpdateCommandStates()
		{
			// Throws NullReferenceException if SetParent has not been called.
			Parent.UpdateCommandState();
		}

		public void Refresh()
		{
			Invoke(() =>
			{
				// Acts as a re-entrancy guard: while a refresh is marked as running, further calls
				// do nothing.
				if (!IsRefreshing)
				{
					// Runs before IsRefreshing is set, so the error display is cleared first.
					PreOnRefresh();
					IsRefreshing = true;
					OnRefresh();
				}
			});
		}

		public virtual bool ShouldShowContextMenu(string contextMenuName, object originalSource)
		{
			return true;
		}

		protected virtual void OnLoaded() { }
		protected virtual void OnShown() { }
		protected virtual void OnRefresh() { }
		protected virtual void OnNodeHidden() { }

		protected virtual void PreOnRefresh()
		{
			ClearInPageError();
		}

		protected virtual void AddCommand(NodeCommand command)
		{
			// Any override must call this so the command receives the container.
			command.Container = Container;
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Do extra work for TabbedActionNodeCommands")]
		protected void AddCommand(TabbedActionNodeCommand actionCommand)
		{
			if (_tabCommandsLocked)
			{
				throw new InvalidOperationException("Cannot add more commands once command list is locked");
			}

			// The cast selects the NodeCommand overload, so the virtual base work runs; without it
			// this overload would call itself without end.
			AddCommand((NodeCommand)actionCommand);

			actionCommand.Tab = this;
			_actionCommandProvider.AddCommand(actionCommand);
		}

		protected void ShowInPageError([Localizable(true)] object error)
		{
			// A null error clears any error already shown.
			if (error == null)
			{
				ClearInPageError();
				return;
			}

			ErrorInfo = new ErrorViewModel(Container, error);
		}

		protected void ShowInPageError([Localizable(true)] object errorContent, Exception ex)
		{
			// A cancellation counts as no error and clears any error already shown.
			if (ex is OperationCanceledException)
			{
				ClearInPageError();
			}
			else
			{
				ErrorInfo = new ErrorViewModel(Container, errorContent, ex);
			}
		}

		protected void ShowInPageError(Exception ex)
		{
			if (ex is OperationCanceledException)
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

		internal void RequestRefresh()
		{
			_refreshRequested = true;
		}

		internal void OnShownInternal()
		{
			// OnLoaded runs before the first refresh, so derived setup is done before OnRefresh.
			if (!_loaded)
			{
				_loaded = true;
				OnLoaded();
			}

			if (_refreshRequested)
			{
				OnRefreshInternal();
			}

			// Reports every show under the runtime type's full name, so each derived tab is
			// reported separately.
			Container.Resolve<IAnalyticsService>().ScreenView(GetType().ToString());

			OnShown();
		}

		internal void OnNodeHiddenInternal()
		{
			OnNodeHidden();
		}

		internal void OnRefreshInternal()
		{
			_refreshRequested = false;
			Refresh();
		}

		internal void SelectedTabKnown()
		{
			IsSelectedTabKnown = true;
		}
	}

	public abstract class ResultPaneTabViewModelBase<T> : ResultPaneTabViewModelBase where T : class
	{
		private readonly DebounceEventForwarder<NotifyCollectionChangedEventArgs> _debounceEventForwarder;


		protected event EventHandler SelectedItemsChanged;


		protected ResultPaneTabViewModelBase(IUnityContainer container, string header)
			: base(container, header)
		{
			// The manager's display name reads back this tab's SelectionDisplayName, so both
			// report the same text.
			ListSelectionManager = new ListItemSelectionManager(container, this, () => SelectionDisplayName);
			LinkDependentProperty(() => ListSelectionManager.SelectionContainsNoDataItems, () => SelectionDisplayName);

			// Change events from the selected-items list reach OnSelectedItemsChanged only through
			// this forwarder.
			_debounceEventForwarder = new DebounceEventForwarder<NotifyCollectionChangedEventArgs>((s, e) => OnSelectedItemsChanged(e));
		}


		public override bool AnyItemsSelected
		{
			get
			{
				if (ListSelectionManager.SelectedItems == null || ListSelectionManager.SelectedItems.Count == 0)
				{
					return false;
				}

				return true;
			}
		}

		public override string SelectionDisplayName
		{
			get
			{
				// A selection marked as containing no data items shows no text.
				if (ListSelectionManager.SelectedItems == null || ListSelectionManager.SelectionContainsNoDataItems)
				{
					return string.Empty;
				}

				// For example, one selected item shows its ToString() text, and three items give
				// the resource text formatted with SelectedItemsDisplayedCount, which is 3 unless
				// overridden.
				switch (ListSelectionManager.SelectedItems.Count)
				{
					case 0:
						return string.Empty;
					case 1:
						var selectedItem = ListSelectionManager.SelectedItems.First();
						return selectedItem.ToString();
					default:
						string strSelectionDisplayString;
						// Any failure while formatting the resource yields an empty string instead
						// of an exception.
						try
						{
							strSelectionDisplayString = ControlResources.NodeResultPageViewModel_SelectionDisplayName_SelectedItems(
								SelectedItemsDisplayedCount);
						}
						catch
						{
							strSelectionDisplayString = @"";
						}
						return strSelectionDisplayString;
				}
			}
		}


		/// <summary>
		/// A derived class can override this to report a count other than the raw size of the list.
		/// </summary>
		protected virtual int SelectedItemsDisplayedCount { get { return ListSelectionManager.SelectedItems.Count; } }

		protected SelectionManager<T> ListSelectionManager { get; private set; }


		protected virtual void OnSelectedItemsChanged(NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			UpdateCommandStates();
			// Each selection change resets the no-data-items flag before SelectionDisplayName is
			// recomputed.
			ListSelectionManager.SelectionContainsNoDataItems = false;
			OnPropertyChanged(() => SelectionDisplayName);
			FireEvent(SelectedItemsChanged);
		}

		/// <summary>
		/// Sealed so derived tabs cannot bypass the base container assignment.
		/// </summary>
		protected sealed override void AddCommand(NodeCommand command)
		{
			base.AddCommand(command);
		}


		internal void SetSelectedItemsSourceList(IList selectedItemsSource)
		{
			// Unsubscribes from the old list first. Without this, changes to that list would still
			// reach this tab, and passing the same list twice would subscribe the handler twice.
			var notifyDispatcherItem = ListSelectionManager.SelectedItems as INotifyCollectionChanged;
			if (notifyDispatcherItem != null)
			{
				notifyDispatcherItem.CollectionChanged -= SelectedItemsCollectionChanged;
			}

			ListSelectionManager.SetSelectionList(selectedItemsSource);

			// Only lists that implement INotifyCollectionChanged raise events; a plain IList gives
			// no change notifications after the initial reset.
			notifyDispatcherItem = ListSelectionManager.SelectedItems as INotifyCollectionChanged;
			if (notifyDispatcherItem != null)
			{
				notifyDispatcherItem.CollectionChanged += SelectedItemsCollectionChanged;
			}

			// Force a notification that selected items have changed, regardless of whether any did, because this tab
			// may not have been a suitable type at some point in the past, but it is now
			SelectedItemsCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		private void SelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			_debounceEventForwarder.EventSink(sender, e);
		}


		/// <summary>
		/// Overrides SelectionDisplayName only, using the delegate that reads the tab's own
		/// property.
		/// </summary>
		private class ListItemSelectionManager : SelectionManager<T>
		{
			private readonly Func<string> _selectionNameGetter;

			public ListItemSelectionManager(IUnityContainer container, ResultPaneTabViewModelBase tab, Func<string> selectionNameGetter)
				: base(container, tab)
			{
				_selectionNameGetter = selectionNameGetter;
			}

			public override string SelectionDisplayName { get { return _selectionNameGetter(); } }
		}
	}
}
