/*
 * Code-behind whose only work is loading its XAML through InitializeComponent.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    public partial class PolicyOverview : UserControl
    {

        public PolicyOverview()
        {
            InitializeComponent();
        }
    }
}
