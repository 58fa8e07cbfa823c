/*
 * Code-behind for the templates page, marked DataTemplated for its view model type; the container
 * constructor resolves that view model and assigns it as the DataContext.
 */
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
    /// Interaction logic for StudioUI/ResultPanes/TemplatesView.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.TemplatesView))]
    public partial class TemplatesView : UserControl
    {
        #region "Constructors"
        public TemplatesView()
        {
            InitializeComponent();
            return;
        }

        /// <summary>
        /// Chaining to this() builds the controls before the DataContext is set, so markup bindings
        /// resolve against the view model.
        /// </summary>
        public TemplatesView(IUnityContainer container) : this()
        {
            DataContext = container.Resolve<ViewModels.TemplatesView>();
            return;
        }
        #endregion
    }
}
