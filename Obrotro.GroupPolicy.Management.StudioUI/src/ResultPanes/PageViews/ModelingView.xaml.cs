/*
 * Code-behind for the modeling page; its constructors build the markup-defined controls and, given
 * a container, bind them to a resolved view model.
 */
using System.CodeDom.Compiler;
using Microsoft.Practices.Unity;
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.PageViews
{
    /// <summary>
    /// Interaction logic for StudioUI/ResultPanes/ModelingView.xaml
    /// </summary>
    public partial class ModelingView : UserControl
    {
        #region "Constructors"
        public ModelingView()
        {
            InitializeComponent();
            return;
        }

        /// <summary>
        /// Chaining to this() builds the controls before the DataContext is assigned.
        /// </summary>
        public ModelingView(IUnityContainer container) : this()
        {
            this.DataContext = container.Resolve<ResultPanes.ViewModels.ModelingView>();
            return;
        }
        #endregion
    }
}
