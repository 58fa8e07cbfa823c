/*
 * WPF user control for the filter editor, tagged through DataTemplated with the view model type
 * ViewModels.FilterEditor.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.WindowViews
{
    /// <summary>
    /// Interaction logic for FilterEditor.xaml
    /// </summary>
    [DataTemplated(typeof (ViewModels.FilterEditor))]
    public partial class FilterEditor : UserControl
    {
        public FilterEditor()
        {
            // Builds the content declared in FilterEditor.xaml; without it the control stays
            // empty.
            InitializeComponent();
        }
    }
}
