/*
 * WPF user control with no code-behind logic; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    public partial class SettingsView : UserControl
    {
        public SettingsView()
        {
            this.InitializeComponent();
        }
    }
}
