/*
 * WPF view for the modeling wizard's target page, marked with DataTemplated for the SelectTarget
 * view model; its constructor only loads the XAML.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.Modeling.PageViews
{
    /// <summary>
    /// Interaction logic for SelectTarget.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.SelectTarget))]
    public partial class SelectTarget : UserControl
    {
        public SelectTarget()
        {
            this.InitializeComponent();
        }
    }
}
