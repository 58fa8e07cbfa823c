/*
 * Code-behind for the policies page, linked to its view model type by the DataTemplated attribute;
 * it has only a parameterless constructor and never sets its own DataContext.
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
    /// Interaction logic for StudioUI/ResultPanes/PoliciesView.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.PoliciesView))]
    public partial class PoliciesView : UserControl
    {
        #region "Constructors"
        public PoliciesView()
        {
            // Builds the controls declared in the matching XAML.
            InitializeComponent();
            return;
        }

        #endregion
    }
}
