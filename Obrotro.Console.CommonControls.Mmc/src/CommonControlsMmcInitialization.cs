using System;
using Obrotro.Console.Common.Services;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Microsoft.Practices.Unity;
using Microsoft.Win32;

namespace Obrotro.Console.CommonControls.Mmc
{
    public class CommonControlsMmcInitialization
    {
        /// <summary>
        /// Initializes the component. The CommonControls library must have been initialized first.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Thrown if this method has already been called</exception>
        public static void Initialize(IUnityContainer container)
        {
            CommonControlsInitialization.VerifyInitialized(container);
            // As in CommonControlsInitialization: before the first call this resolves a fresh,
            // uninitialized instance.
            CommonControlsMmcInitialization description = container.Resolve<CommonControlsMmcInitialization>();
            if (description.IsInitialized)
            {
                throw new InvalidOperationException("The Obrotro.Console.CommonControls.Mmc library has already been initialized");
            }

            // One provider answers both: MmcNode registers the node types, NodeFactory reads them.
            var descriptionProvider = new ScopeNodeDescriptionProvider();
            container.RegisterInstance<IScopeNodeDescriptionProvider>(descriptionProvider);
            container.RegisterInstance<INodeViewTypeProvider>(descriptionProvider);

            container.RegisterType<CustomCommandProvider>(new ContainerControlledLifetimeManager());

            // The panes report screen views and searches; a host without analytics gets a sink.
            if (!container.IsRegistered<IAnalyticsService>())
            {
                container.RegisterInstance<IAnalyticsService>(new NoAnalyticsService());
            }

            AutoDataTemplateResourceDictionary.LoadAutoDataTemplates(typeof(MmcNode).Assembly);

            container.RegisterInstance(description);
            description.IsInitialized = true;
        }

        /// <summary>
        /// Verifies that the <see cref="CommonControlsMmcInitialization"/> class has already been initialized.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">The Obrotro.Console.CommonControls.Mmc library has not been initialized</exception>
        public static void VerifyInitialized(IUnityContainer container)
        {
            if (!container.Resolve<CommonControlsMmcInitialization>().IsInitialized)
            {
                throw new InvalidOperationException("The Obrotro.Console.CommonControls.Mmc library has not been initialized");
            }
        }

        private bool IsInitialized { get; set; }

        /// <summary>
        /// Records nothing.
        /// </summary>
        private sealed class NoAnalyticsService : IAnalyticsService
        {
            public bool Initialize(string applicationName, string version, RegistryKey localMachineRoot, RegistryKey currentUserRoot)
            {
                return false;
            }

            public void StartSession() { }

            public void EndSession() { }

            public void ScreenView(object sender) { }

            public void EventHit(string category, string action) { }

            public void EventHit(string category, string action, long value) { }

            public void EventHit(string category, string action, string label, long value) { }

            public void ExceptionHit(Exception ex) { }

            public void TimingHit(string category, string variable, long value) { }

            public void TimingHit(string category, string variable, string label, long value) { }

            public string ScreenResolution { get; set; }

            public string WindowSize { get; set; }

            public string UserLanguage { get; set; }

            public void SetCustomDimension(short index, string value) { }

            public void ClearCustomDimension(short index) { }
        }
    }
}
