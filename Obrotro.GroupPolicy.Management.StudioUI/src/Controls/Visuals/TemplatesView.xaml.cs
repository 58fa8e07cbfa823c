using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    [DataTemplated(typeof(ViewModels.TemplatesView))]
    public partial class TemplatesView : UserControl
    {
        /// <summary>
        /// Used for ViewModels.TemplatesView through the DataTemplated attribute.
        /// </summary>
        public TemplatesView()
        {
            InitializeComponent();
        }

    }
}
