using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Interaction logic for CtlAllowUsers.xaml: the account names of the shadow allow list, with a
    /// name box to add one and a button to remove the selected one.
    /// </summary>
    public partial class CtlAllowUsers : UserControl
    {
        public CtlAllowUsers(ShadowAllowList dataObject)
        {
            InitializeComponent();
            DataContext = dataObject;

            AddButton.Command = new RelayCommand(o =>
            {
                if (IsKnownUser(UserName.Text.Trim()))
                {
                    dataObject.AddUser(UserName.Text.Trim());
                    UserName.Clear();
                }
            }, o => UserName.Text.Trim().Length > 0);
            RemoveButton.Command = new RelayCommand(o => dataObject.RemoveUser((string)UserList.SelectedItem), o => UserList.SelectedItem != null);
        }

        /// <summary>
        /// The lists store each name's security ID, so a name the system cannot translate is
        /// refused with a message instead of being listed without being stored.
        /// </summary>
        internal static bool IsKnownUser(string userName)
        {
            try
            {
                Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertName2SidString(userName);
                return true;
            }
            catch (IdentityNotMappedException)
            {
                MessageBox.Show(Properties.Resources.UserDoesNotExist);
                return false;
            }
        }
    }
}
