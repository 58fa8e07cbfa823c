using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.ListControls;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.PageViews
{
    /// <summary>
    /// Interaction logic for StudioUI/ResultPanes/PolilatesView.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.PolilatesView))]
    public partial class PolilatesView : UserControl
    {
        #region "Constructors"
        public PolilatesView()
        {
            InitializeComponent();
            return;
        }

        public PolilatesView(IUnityContainer container) : this()
        {
            // MainTabsPane.TabChanged reads this back from DataContext to refresh commands. A view
            // built with the parameterless constructor gets no refresh until one is set.
            DataContext = container.Resolve<ViewModels.PolilatesView>();
            return;
        }
        #endregion
    }
}
