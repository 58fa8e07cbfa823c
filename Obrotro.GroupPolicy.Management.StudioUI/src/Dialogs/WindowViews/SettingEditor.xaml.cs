/*
 * View for the setting editor; its base class comes from the XAML part of this partial class, and
 * DataTemplated names ViewModels.SettingEditor.
 */
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.WindowViews
{
    /// <summary>
    /// Interaction logic for SettingEditor.xaml
    /// </summary>
    [DataTemplated(typeof (ViewModels.SettingEditor))]
    public partial class SettingEditor
    {
        public SettingEditor()
        {
            // Builds the elements declared in SettingEditor.xaml.
            InitializeComponent();
        }
    }
}
