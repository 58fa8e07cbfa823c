using System.Windows.Controls;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Interaction logic for CtlDenyUsers.xaml: the account names of the shadow deny list, with a
    /// name box to add one and a button to remove the selected one.
    /// </summary>
    public partial class CtlDenyUsers : UserControl
    {
        public CtlDenyUsers(ShadowDenyList dataObject)
        {
            InitializeComponent();
            DataContext = dataObject;

            AddButton.Command = new RelayCommand(o =>
            {
                if (CtlAllowUsers.IsKnownUser(UserName.Text.Trim()))
                {
                    dataObject.AddUser(UserName.Text.Trim());
                    UserName.Clear();
                }
            }, o => UserName.Text.Trim().Length > 0);
            RemoveButton.Command = new RelayCommand(o => dataObject.RemoveUser((string)UserList.SelectedItem), o => UserList.SelectedItem != null);
        }
    }
}
