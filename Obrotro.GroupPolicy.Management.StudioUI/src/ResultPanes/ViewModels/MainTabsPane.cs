/*
 * Serves as the view model for a four-tab result pane (policies, templates, comparison and
 * modeling) hosted inside an outer studio, which passes settings and callbacks through a
 * string-keyed context dictionary. The constructor reads that context from the Unity container,
 * registers services built from it, creates the view and then resolves the four tab models, which
 * can draw on those registrations. The host drives the pane through OnShown, OnPopupClosed and the
 * refresh command, and each routes work to the tab the view currently selects. A popup flag and a
 * first-show flag, shared by these methods, decide which reloads run.
 */
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Services;
using Obrotro.GroupPolicy.Gui;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    public class MainTabsPane : ViewModelBase
    {
        /// <summary>
        /// Positions of the tabs in View.MainTabs; they must match the tab order of the view, or
        /// the Is...Visible properties will report the wrong tab.
        /// </summary>
        private const int PoliciesTabIndex = 0;
        private const int TemplatesTabIndex = 1;
        private const int ComparisonTabIndex = 2;
        private const int ModelingTabIndex = 3;
        internal static readonly object RefreshSyncRoot = new object();

        /// <summary>
        /// While true, every Is...Visible property returns false, so no tab counts as visible
        /// behind a popup.
        /// </summary>
        private bool _isPopupShown;
        /// <summary>
        /// Starts true and is cleared only after a policy reload completes without bad data; until
        /// then OnShown reloads both lists instead of refreshing only the current tab.
        /// </summary>
        private bool _isFirstTimeShown;

        public MainTabsPane(IUnityContainer container) : base(container)
        {
            _isFirstTimeShown = true;
            // The Active Directory service is registered before anything else, so the views
            // resolved below can depend on it.
            InitializeActiveDirectoryProxies(container.Resolve<IDictionary<string, object>>());
            Container.RegisterInstance(new SuperScope(Container));

            AutoDataTemplateResourceDictionary.LoadAutoDataTemplates(Assembly.GetExecutingAssembly());
            // Runs after SuperScope is registered and before the view and tab models are created,
            // so the keys and services it registers are in place when they resolve.
            InitializeContext(container.Resolve<IDictionary<string, object>>());

            ShowKbArticleCommand = new SimpleCommand(ShowKbArticleLauncher);

            View = new ResultPanes.MainTabsPane(container, this);
            // Registered before the tab models are resolved, so any of them that depends on
            // MainTabsPane receives this instance instead of a new one.
            Container.RegisterInstance(this);
            // Create models behind tabs
            PoliciesModel = Container.Resolve<PoliciesView>();
            TemplatesModel = Container.Resolve<TemplatesView>();

            ComparisonModel = Container.Resolve<ComparisonView>();
            ModelingModel = Container.Resolve<ModelingView>();

            // IsTabRefreshing is computed, not stored; these links tie it to the two IsRefreshing
            // values it reads, and the comparison and modeling models are not linked because it
            // does not read them.
            LinkDependentProperty<bool, bool>(() => PoliciesModel.IsRefreshing, () => IsTabRefreshing);
            LinkDependentProperty<bool, bool>(() => TemplatesModel.IsRefreshing, () => IsTabRefreshing);
        }

        public PoliciesView PoliciesModel
        {
            get { return PropertyBag.Get(() => PoliciesModel); }
            set { PropertyBag.Set(() => PoliciesModel, value); }
        }

        public TemplatesView TemplatesModel
        {
            get { return PropertyBag.Get(() => TemplatesModel); }
            set { PropertyBag.Set(() => TemplatesModel, value); }
        }

        // just for controlling the empty hub page. once poped, always false.
        public bool IsFirstTimeExperience
        {
            get { return PropertyBag.Get(() => IsFirstTimeExperience); }
            set { PropertyBag.Set(() => IsFirstTimeExperience, value); }
        }

        public ComparisonView ComparisonModel
        {
            get { return PropertyBag.Get(() => ComparisonModel); }
            set { PropertyBag.Set(() => ComparisonModel, value); }
        }


        public ModelingView ModelingModel
        {
            get { return PropertyBag.Get(() => ModelingModel); }
            set { PropertyBag.Set(() => ModelingModel, value); }
        }


        /// <summary>
        /// Set once in InitializeContext: false in a cloud environment, otherwise true.
        /// </summary>
        public bool IncludeModelingTab
        {
            get { return PropertyBag.Get(() => IncludeModelingTab); }
            private set { PropertyBag.Set(() => IncludeModelingTab, value); }
        }

        public bool IsTemplateExportVisible
        {
            get { return PropertyBag.Get(() => IsTemplateExportVisible); }
            private set { PropertyBag.Set(() => IsTemplateExportVisible, value); }
        }

        /// <summary>
        /// Clears the popup flag first, because while it is set every visibility check is false and
        /// nothing would update. SelectedIndex names a single tab, so at most one model gets
        /// UpdateSelection; for example, index 2 updates only ComparisonModel.
        /// </summary>
        public void OnPopupClosed()
        {
            _isPopupShown = false;
            if (IsPoliciesVisible && PoliciesModel != null)
            {
                PoliciesModel.UpdateSelection();
            }

            if (IsTemplatesVisible && TemplatesModel != null)
            {
                TemplatesModel.UpdateSelection();
            }

            if (IsComparisonVisible && ComparisonModel != null)
            {
                ComparisonModel.UpdateSelection();
            }

            if (IsModelingVisible && ModelingModel != null)
            {
                ModelingModel.UpdateSelection();
            }
        }

        /// <summary>
        /// This method is to init studio related objects
        /// </summary>
        private void InitializeContext(IDictionary<string, object> studioContext)
        {
            // The privilege flags are registered under string names, with false passed as the
            // fallback when the host supplies none.
            Container.RegisterInstance("HasPolicyWritePrivilege", studioContext.GetValue("HasPolicyWritePrivilege", false));
            Container.RegisterInstance("HasDesktopGroupReadPrivilege", studioContext.GetValue("HasDesktopGroupReadPrivilege", false));
            studioContext.Add("ResourceDictionary", new ResourceDictionary { Source = new Uri("pack://application:,,,/CommonControls;Component/ResourceDictionary/PageContainerStyles.xaml") });
            studioContext.Add("CommandDictionary", new Dictionary<string, object>());
            Container.RegisterInstance("HostResources", new HostResources(studioContext));

            // The dialog host and dialog stack are registered only when all six delegates are
            // present; if one is missing, neither is registered here. A delegate of a different
            // type makes its cast throw.
            if (studioContext.ContainsKey("DialogProxies"))
            {
                var proxy = (IDictionary<string, object>)studioContext["DialogProxies"];
                if (proxy.ContainsKey("ShowWindow")
                    && proxy.ContainsKey("ShowForm")
                    && proxy.ContainsKey("ShowDialog")
                    && proxy.ContainsKey("ShowComponent")
                    && proxy.ContainsKey("PushWindow")
                    && proxy.ContainsKey("PopDialog"))
                {
                    Container.RegisterInstance<IDialogHost>(new DialogHostProxy(
                        (Func<Window, bool>)proxy["ShowWindow"],
                        (Func<System.Windows.Forms.Form, bool>)proxy["ShowForm"],
                        (Func<System.Windows.Forms.CommonDialog, bool>)proxy["ShowDialog"],
                        (Func<Func<IntPtr, bool>, bool>)proxy["ShowComponent"]));

                    Container.RegisterInstance<IDialogHostStack>(new DialogHostStackProxy(
                        (Action<Window>)proxy["PushWindow"],
                        (Action)proxy["PopDialog"]));
                }
            }

            UpdateSelection = studioContext.ContainsKey("UpdateSelection")
                ? (Func<IDictionary<string, object>, string, string, bool>)studioContext["UpdateSelection"]
                : (a, b, c) => { return true; };
            // Modeling and the desktop group filter resolve it always; empty means none.
            Container.RegisterInstance("ControllerAddress", studioContext.GetValue("ControllerAddress", string.Empty));

            // Only a present key whose value is true marks a popup as shown; if the key is absent
            // the flag stays false.
            if (studioContext.ContainsKey("IsPopupShown") &&
                (bool)studioContext["IsPopupShown"])
            {
                _isPopupShown = true;
            }

            // A missing key counts as not cloud, so the modeling tab and template export both stay
            // visible.
            var isCloudEnvironment = studioContext.ContainsKey("IsCloudEnvironment") && (bool)studioContext["IsCloudEnvironment"];

            IncludeModelingTab = !isCloudEnvironment;
            IsTemplateExportVisible = !isCloudEnvironment;
        }

        private void InitializeActiveDirectoryProxies(IDictionary<string, object> studioContext)
        {
            IActiveDirectoryService proxy;
            if (studioContext.ContainsKey("ActiveDirectoryProxies"))
            {
                // The context value must be a concrete Dictionary; any other IDictionary
                // implementation makes this cast throw.
                proxy = new StudioActiveDirectoryService((Dictionary<string, object>)studioContext["ActiveDirectoryProxies"]);
            }
            else
            {
                // Set a local proxy for test purpose.
                proxy = new LocalActiveDirectoryService();
            }
            Container.RegisterInstance<IActiveDirectoryService>(proxy);
        }

        /// <summary>
        /// Each call builds a new command. It can execute while the policies or templates tab is
        /// visible or data is bad, so on the comparison or modeling tab refresh is disabled unless
        /// data is bad.
        /// </summary>
        public ICommand GetRefreshCommand()
        {
            return new RelayCommand(
                                o =>
                                {
                                    RefreshCurrentView();
                                },
                                    // This is a work around. Dirty data, refresh button enablement need further improvement future.
                                o => IsPoliciesVisible || IsTemplatesVisible || IsBadData);
        }

        #region properties

        public bool IsPoliciesVisible
        {
            get
            {
                // For example, with no popup shown and SelectedIndex 0 this is true; with a popup
                // shown it is false whatever the selection.
                return !_isPopupShown && View.MainTabs.SelectedIndex == PoliciesTabIndex;
            }
        }

        public bool IsTemplatesVisible
        {
            get
            {
                return !_isPopupShown && View.MainTabs.SelectedIndex == TemplatesTabIndex;
            }
        }

        public bool IsComparisonVisible
        {
            get
            {
                return !_isPopupShown && View.MainTabs.SelectedIndex == ComparisonTabIndex;
            }
        }

        public bool IsModelingVisible
        {
            get
            {
                return !_isPopupShown && View.MainTabs.SelectedIndex == ModelingTabIndex;
            }
        }

        public Func<IDictionary<string, object>, string, string, bool> UpdateSelection { get; private set; }

        #endregion

        public ResultPanes.MainTabsPane View { get; private set; }

        #region events

        /// <summary>
        /// On the first show both lists load whatever tab is selected. After that only the current
        /// tab refreshes, and nothing runs while data is bad, since a reload for bad data goes
        /// through the refresh command instead.
        /// </summary>
        public void OnShown()
        {
            if (_isFirstTimeShown)
            {
                PoliciesModel.ReloadPolicies(null);
                TemplatesModel.ReloadTemplates();
            }
            else
            {
                if (!IsBadData)
                {
                    RefreshCurrentView();
                }
            }
        }

        /// <summary>
        /// With bad data, CommandManager re-queries CanExecute so the refresh command, which is
        /// enabled by IsBadData, updates its state; the first-show flag stays set, so the next
        /// OnShown reloads both lists again.
        /// </summary>
        public void OnPolicyReloadCompleted()
        {
            IsLoading = false;
            if (IsBadData)
            {
                CommandManager.InvalidateRequerySuggested();
            }
            else
            {
                if (_isFirstTimeShown)
                {
                    // The first-time experience is switched on only when the first clean reload
                    // finds no policies.
                    if (!PoliciesModel.HasPolicies)
                    {
                        IsFirstTimeExperience = true;
                    }

                    _isFirstTimeShown = false;
                }
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// Skips the call while either list is reloading, so reloads do not overlap. With bad data
        /// it reloads policies whatever tab is selected and marks IsLoading, which
        /// OnPolicyReloadCompleted clears; otherwise only a visible policies or templates tab
        /// reloads, and the comparison or modeling tab gets nothing.
        /// </summary>
        public void RefreshCurrentView()
        {
            if (IsTabRefreshing)
            {
                return;
            }
            //Dirty data view needs policy view ensure all data is updated with latest context
            if (IsBadData && PoliciesModel != null)
            {
                IsLoading = true;
                PoliciesModel.ReloadPolicies(null);
            }
            else
            {
                if (IsPoliciesVisible && PoliciesModel != null)
                {
                    PoliciesModel.ReloadPolicies(null);
                }

                if (IsTemplatesVisible && TemplatesModel != null)
                {
                    TemplatesModel.ReloadTemplates();
                }
            }
        }

        public bool IsTabRefreshing
        {
            get
            {
                return PoliciesModel.IsRefreshing || TemplatesModel.IsRefreshing;
            }
        }

        public bool IsLoading
        {
            get { return PropertyBag.Get(() => IsLoading); }
            set { PropertyBag.Set(() => IsLoading, value); }
        }

        public bool IsBadData
        {
            get { return PropertyBag.Get(() => IsBadData); }
            set { PropertyBag.Set(() => IsBadData, value); }
        }

        public string BadDataLog
        {
            get { return PropertyBag.Get(() => BadDataLog); }
            set { PropertyBag.Set(() => BadDataLog, value); }
        }

        private void ShowKbArticleLauncher()
        {
            // The browser service is resolved on each call, not cached, so it is read from the
            // container at click time.
            var webBrowserService = Container.Resolve<IWebBrowserService>();
            webBrowserService.Launch(new Uri("kb://CTX138509"));
        }

        public ICommand ShowKbArticleCommand { get; private set; }

        #endregion
    }

}
