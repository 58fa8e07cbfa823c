/*
 * Code-behind of the wizard page for the SelectSettings view model, named in its DataTemplated
 * attribute; it only loads its XAML.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.PageViews
{
    [DataTemplated(typeof(ViewModels.SelectSettings))]
    public partial class SelectSettings : UserControl
    {
        public SelectSettings()
        {
            InitializeComponent();
        }
    }
}
