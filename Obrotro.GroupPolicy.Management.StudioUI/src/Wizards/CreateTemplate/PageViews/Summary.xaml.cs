/*
 * Code-behind of the wizard page for the Summary view model, named in its DataTemplated attribute;
 * it only loads its XAML.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.PageViews
{
    [DataTemplated(typeof(ViewModels.Summary))]
    public partial class Summary : UserControl
    {
        public Summary()
        {
            InitializeComponent();
        }
    }
}
