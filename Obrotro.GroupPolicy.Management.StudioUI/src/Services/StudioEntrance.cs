/*
 * Builds the pane for a host studio: it creates a Unity container, runs the shared common,
 * controls and console initializations, registers the host's context and resolves MainTabsPane. It
 * then returns the view and the pane's entry points through the parameters dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Mmc;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Services
{
    public class StudioEntrance
    {
        public void CreateDesktopStudioView(IDictionary<string, object> studioContext, IDictionary<string, object> parameters)
        {
            var container = new UnityContainer();
            CommonInitialization.Initialize(container, "GroupPolicy",
                GetType().Assembly.GetName().Version.ToString(), "XDGP");
            CommonControlsInitialization.Initialize(container, Dispatcher.CurrentDispatcher,
                CommonWords.GroupPolicy);
            CommonControlsMmcInitialization.Initialize(container);
            // studioContext is declared as IDictionary<string, object>, so it is registered under
            // that type, which is exactly what the MainTabsPane constructor resolves.
            container.RegisterInstance(studioContext);
            var mainTabsPane = container.Resolve<MainTabsPane>();

            if (parameters == null)
            {
                parameters = new Dictionary<string, object>();
            }

            // The indexer replaces values already stored under these keys instead of throwing as
            // Add would.
            parameters["View"] = mainTabsPane.View;
            parameters["OnRefresh"] = mainTabsPane.GetRefreshCommand();
            parameters["OnPopupClosed"] = new Action(mainTabsPane.OnPopupClosed);
            // Designer uses this event to do lazy load for tabs
            parameters["OnShown"] = new Action(mainTabsPane.OnShown);
        }
    }
}
