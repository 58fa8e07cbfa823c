/*
 * Code-behind for a wizard page view. Its constructor only builds the content defined in the XAML
 * through InitializeComponent, and the DataTemplated attribute names the ViewModels.SelectFilters
 * type it belongs to.
 */
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.PageViews
{
    /// <summary>
    /// Interaction logic for SelectFilters.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.SelectFilters))]
    public partial class SelectFilters : UserControl
    {
        public SelectFilters()
        {
            this.InitializeComponent();
        }
    }
}
