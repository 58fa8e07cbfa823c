/*
 * WPF user control tagged through DataTemplated with the SearchBox view-model type; its layout
 * lives entirely in XAML.
 */
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    // Interaction logic for SearchBox.xaml
    [DataTemplated(typeof(ViewModels.SearchBox))]
    public partial class SearchBox : UserControl
    {
        public SearchBox()
        {
            // Builds the XAML-defined content; without this call the control stays empty.
            this.InitializeComponent();
        }
    }
}
