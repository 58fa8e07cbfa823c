using System.ComponentModel;
using System.IO;
using System.Windows.Threading;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Mmc;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace MmcSnapIn
{
    /// <summary>
    /// Starts the libraries as 006's StudioEntrance does, then loads the scope tree from the
    /// MmcConfig.xml beside this assembly and gives its root to the console.
    /// </summary>
    [SnapInSettings("{6A0E3C52-8F1D-4B7A-9C2E-5D4F1B3A7E90}", DisplayName = "Obrotro MMC example")]
    public class ExampleSnapIn : SnapIn
    {
        public ExampleSnapIn()
        {
            var container = new UnityContainer();
            CommonInitialization.Initialize(container, "MmcSnapIn", GetType().Assembly.GetName().Version.ToString(), "MMC");
            CommonControlsInitialization.Initialize(container, Dispatcher.CurrentDispatcher, "Obrotro MMC example");
            CommonControlsMmcInitialization.Initialize(container);

            var configFile = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "MmcConfig.xml");
            var root = MmcNode.LoadConfiguration(container, configFile, true);
            root.UpdateTreeState();
            RootNode = root.GetScopeNode();
        }
    }

    /// <summary>
    /// The root node named in MmcConfig.xml.
    /// </summary>
    public class RootNodeViewModel : ScopeNodeViewModelBase
    {
        public RootNodeViewModel(IUnityContainer container)
            : base(container, "Obrotro MMC example", null)
        {
        }
    }

    /// <summary>
    /// Lets InstallUtil register the snap-in with the console.
    /// </summary>
    [RunInstaller(true)]
    public class ExampleSnapInInstaller : SnapInInstaller
    {
    }
}
