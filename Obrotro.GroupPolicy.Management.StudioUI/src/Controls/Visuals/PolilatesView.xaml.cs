using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    [DataTemplated(typeof(ViewModels.PolilatesView))]
    public partial class PolilatesView : UserControl
    {
        /// <summary>
        /// Used for ViewModels.PolilatesView through the DataTemplated attribute.
        /// </summary>
        public PolilatesView()
        {
            InitializeComponent();
        }

    }
}
