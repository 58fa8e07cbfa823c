/*
 * Holds an ordered set of tabs for a result pane and routes pane behaviour to the tab that
 * SelectedTabIndex points at. Changing SelectedTabIndex, or showing the node, runs
 * OnSelectedTabChanged. That method flags each tab as selected or not, resolves SelectedTab (null
 * when the index is out of range) and, on its first run, tells every tab that the selection is
 * known. Action and selection commands come from the selected tab and fall back to the base when
 * there is none. With no tab selected, no context menu is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obrotro.Console.Common.Services;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Microsoft.Practices.Unity;


namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Class for a set of common ViewModels which change MMC behavior.  Tabbed ViewModels are arranged in horizontal tabs.
    /// The tab set will define the navigation pane ViewModel
    /// </summary>
    public abstract class TabbedResultPaneViewModelBase : NodeResultPageViewModelBase
    {
        /// <summary>
        /// The only mutable tab list. Tabs exposes it read-only, so tabs can only be added through
        /// AddTab.
        /// </summary>
        private readonly ObservableCollection<ResultPaneTabViewModelBase> _writableTabs;
        /// <summary>
        /// Ensures SelectedTabKnown is sent to the tabs only once.
        /// </summary>
        private bool _tabsStarted;

        protected TabbedResultPaneViewModelBase(IUnityContainer container)
            : base(container)
        {
            _writableTabs = new ObservableCollection<ResultPaneTabViewModelBase>();
            Tabs = new ReadOnlyObservableCollection<ResultPaneTabViewModelBase>(_writableTabs);

            // Starts with no tab selected.
            SelectedTabIndex = -1;

            // Every change of SelectedTabIndex re-runs the tab selection logic.
            RegisterOnPropertyChangedHandler(() => SelectedTabIndex, OnSelectedTabChanged);
        }

        public ReadOnlyObservableCollection<ResultPaneTabViewModelBase> Tabs { get; private set; }

        public int SelectedTabIndex
        {
            get { return PropertyBag.GetAuto<int>(); }
            set { PropertyBag.SetAuto(value); }
        }

        protected ResultPaneTabViewModelBase SelectedTab
        {
            get { return PropertyBag.GetAuto<ResultPaneTabViewModelBase>(); }

            private set {PropertyBag.SetAuto(value);}
        }
        
        public override bool ShouldShowContextMenu(string contextMenuName, object originalSource)
        {
            var currentTab = SelectedTab;

            return currentTab != null && currentTab.ShouldShowContextMenu(contextMenuName, originalSource);
        }

        protected override void NodeShown()
        {
            OnSelectedTabChanged();
            base.NodeShown();
            // Records a screen view each time the node is shown, after the selected tab has been
            // shown.
            Container.Resolve<IAnalyticsService>().ScreenView(this);
        }

        protected override void NodeHidden()
        {
            // Every tab is told the node is hidden, not just the selected one.
            foreach (ResultPaneTabViewModelBase tab in Tabs)
            {
                if (tab != null)
                {
                    tab.OnNodeHiddenInternal();
                }
            }
            base.NodeHidden();
        }

        protected void AddTab(ResultPaneTabViewModelBase tab)
        {
            // The parent is set before the tab joins the collection, so observers of Tabs see it
            // already attached.
            tab.SetParent(this);
            _writableTabs.Add(tab);
        }

        protected override void Refresh()
        {
            foreach (var tab in this.Tabs)
            {
                // Every tab gets a refresh request, but only the selected tab refreshes straight
                // away.
                tab.RequestRefresh();
            }

            if (SelectedTab != null)
            {
                SelectedTab.OnRefreshInternal();
            }
        }

        protected override IList<MmcCommandViewModel> GetActionCommands()
        {
            IList<MmcCommandViewModel> commands = base.GetActionCommands();

            var currentTab = SelectedTab;
            if (currentTab != null)
            {
                var tabCommands = currentTab.ActionCommands.ToList();
                // The base commands come first, followed by the selected tab's commands.
                commands = commands.Concat(tabCommands).ToList();
            }
            
            return commands; 
        }

        protected override IList<ResultPaneSelectionCommandGroup> CreateSelectionCommands()
        {
            ResultPaneTabViewModelBase currentTab = SelectedTab;
            if (currentTab == null)
            {
                return base.CreateSelectionCommands();
            }

            return currentTab.CreateSelectionCommands();
        }

        protected void SelectTab(Predicate<ResultPaneTabViewModelBase> tabSelector)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                var tab = Tabs[i];
                // The first matching tab wins. If none matches, no tab is selected.
                if (tabSelector(tab))
                {
                    SelectedTabIndex = i;
                    return;
                }
            }

            SelectedTabIndex = -1;
        }

        protected void SelectTab(ResultPaneTabViewModelBase tab)
        {
            SelectTab(x => x == tab);
        }

        protected override IList<ResultPaneSelectionCommandGroup> CreateSubSelectionCommands()
        {
            ResultPaneTabViewModelBase currentTab = SelectedTab;
            if (currentTab != null)
            {
                return currentTab.CreateSubSelectionCommands();
            }
            return base.CreateSubSelectionCommands();
        }

        private void OnSelectedTabChanged()
        {
            int tabIndex = 0;
            foreach (var tab in Tabs)
            {
                if (tabIndex == SelectedTabIndex)
                {
                    tab.IsSelected = true;
                    // For an index of 1 with three tabs, tab 1 becomes selected and tabs 0 and 2
                    // are deselected.
                    SelectedTab = tab;
                }
                else
                {
                    tab.IsSelected = false;
                }
                tabIndex++;
            }

            // An index of -1 or past the end selects no tab, so SelectedTab is cleared.
            if (SelectedTabIndex < 0 || SelectedTabIndex >= Tabs.Count)
            {
                SelectedTab = null;
            }

            UpdateCommandState();

            if (SelectedTab != null)
            {
                SelectedTab.OnShownInternal();
            }

            // The first selection pass, whether it comes from NodeShown or from an index change,
            // lets tabs that were waiting for the selection to be known start work.
            if (_tabsStarted == false)
            {
                _tabsStarted = true;

                foreach (var tab in Tabs)
                {
                    tab.SelectedTabKnown();
                }
            }
        }
    }
}
