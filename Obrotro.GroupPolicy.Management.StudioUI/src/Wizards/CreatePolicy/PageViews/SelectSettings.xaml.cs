/*
 * Code-behind for a wizard page view. Its constructor only builds the XAML-defined content with
 * InitializeComponent, and the DataTemplated attribute ties it to the ViewModels.SelectSettings
 * type.
 */
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.PageViews
{
    /// <summary>
    /// Interaction logic for SelectSettings.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.SelectSettings))]
    public partial class SelectSettings : UserControl
    {
        public SelectSettings()
        {
            this.InitializeComponent();
        }
    }

}
