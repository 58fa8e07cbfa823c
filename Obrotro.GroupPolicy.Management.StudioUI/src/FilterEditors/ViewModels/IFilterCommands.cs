using System.Linq;
using System.Windows.Input;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    /// <summary>
    /// These commands are standard for managing filters in view models.
    /// They are passed to filters editors so that the editor can run a command for updating or removing a filter.
    /// </summary>
    public interface IFilterCommands
    {
        /// <summary>
        /// This command is reponsible for adding an filter to the setting
        /// </summary>
        ICommand AddCommand
        {
            // Settable so the owner can supply the command after the editor exists; nothing here
            // keeps it from being null.
            get;
            set;
        }

        /// <summary>
        /// This command is responsible for removing a filter from the setting
        /// </summary>
        ICommand RemoveCommand
        {
            get;
            set;
        }
    }
}
