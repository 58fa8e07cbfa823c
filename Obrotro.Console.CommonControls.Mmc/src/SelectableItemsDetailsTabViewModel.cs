/*
 * Keeps a details tab's own list of items and its selection apart from the node selection that the
 * base class holds. The view fills Items and reports its picked rows through SetSelectionList to a
 * nested ItemSelectionManager. That manager stores the rows and builds the command group the
 * actions pane gets from GetSelectionCommands. Each change of that selection raises a change of
 * SelectionDisplayName and, once the tab sits in a result pane, makes the parent tab refresh its
 * command states. Subclasses register their item commands with AddCommand.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.Controls;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// A details tab with a list of its own (shown by a DetailTabSelectionView). The items picked
    /// in that list get their own group of commands in the actions pane.
    /// </summary>
    public abstract class SelectableItemsDetailsTabViewModel<TNode, TItem> : DetailsTabBaseViewModel<TNode>,
        ISelectableItemsDetailsTabViewModel, ISelectionCommandProvider, IActionsTab
        where TNode : class
        where TItem : class
    {
        private readonly ItemSelectionManager _selectionManager;

        protected SelectableItemsDetailsTabViewModel(IUnityContainer container, [Localizable(true)] object header, IList<TNode> selectedNodeItems)
            : base(container, header, selectedNodeItems)
        {
            Items = new ObservableCollection<TItem>();
            // Handing the manager this tab lets it read SelectionDisplayName back through the
            // nested override. The cast on the next line throws InvalidCastException if the
            // manager's SelectedItems does not raise collection events.
            _selectionManager = new ItemSelectionManager(container, this);
            ((INotifyCollectionChanged)_selectionManager.SelectedItems).CollectionChanged += SelectedItemsChanged;
        }

        /// <summary>
        /// The rows of the tab's list.
        /// </summary>
        public ObservableCollection<TItem> Items { get; private set; }

        public ICollection<TItem> SelectedItems
        {
            get { return _selectionManager.SelectedItems; }
        }

        public string SelectionDisplayName
        {
            get
            {
                // With no items the name is the resource text, with one it is the item's own
                // ToString, and with more it is a text built from the count, e.g. three rows give
                // the plural resource formatted with 3.
                switch (SelectedItems.Count)
                {
                    case 0:
                        return ControlResources.SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems;
                    case 1:
                        return SelectedItems.First().ToString();
                    default:
                        return ControlResources.SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems(SelectedItems.Count);
                }
            }
        }

        public void SetSelectionList(IList selectedItems)
        {
            _selectionManager.SetSelectionList(selectedItems);
        }

        public ResultPaneSelectionCommandGroup GetSelectionCommands()
        {
            return _selectionManager.GetCommandGroup();
        }

        bool IActionsTab.IsTabSelected
        {
            get { return IsSelected; }
        }

        /// <summary>
        /// A command that asks for RefreshNode refreshes the page the parent tab is on.
        /// </summary>
        TabbedResultPaneViewModelBase IActionsTab.Parent
        {
            // Null while the tab belongs to no parent tab, so commands then have no page to
            // refresh.
            get { return ParentTab == null ? null : ParentTab.Parent; }
        }

        /// <summary>
        /// Commands added here make up the group that GetSelectionCommands returns for the picked
        /// items.
        /// </summary>
        protected void AddCommand(SelectionNodeCommand<TItem> command)
        {
            _selectionManager.AddCommand(command);
        }

        private void SelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Raised on every add, remove or reset of the selection, so bindings show the new
            // name.
            OnPropertyChanged(() => SelectionDisplayName);

            // The actions pane asks the selected details tab for its commands again.
            if (ParentTab != null && ParentTab.Parent != null)
            {
                ParentTab.UpdateCommandStates();
            }
        }

        private sealed class ItemSelectionManager : SelectionManager<TItem>
        {
            private readonly SelectableItemsDetailsTabViewModel<TNode, TItem> _tab;

            public ItemSelectionManager(IUnityContainer container, SelectableItemsDetailsTabViewModel<TNode, TItem> tab)
                : base(container, tab)
            {
                _tab = tab;
            }

            /// <summary>
            /// The manager reports the tab's own name for the selection, so it follows the zero,
            /// one or many rules of SelectionDisplayName.
            /// </summary>
            public override string SelectionDisplayName
            {
                get { return _tab.SelectionDisplayName; }
            }
        }
    }
}
