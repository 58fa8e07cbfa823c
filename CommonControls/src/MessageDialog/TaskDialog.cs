using System;
using System.Linq;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.MessageDialog
{
    /// <summary>
    /// Shows a task dialog as a message dialog with one button per task.
    /// </summary>
    public static class TaskDialog
    {
        /// <summary>
        /// Returns the task the user chose, or null if the dialog was closed without a choice.
        /// </summary>
        public static TaskDialogTaskModel Show(IUnityContainer container, IDialogHost dialogHost, string title, TaskDialogModel taskDialog)
        {
            if (taskDialog == null)
            {
                throw new ArgumentNullException("taskDialog");
            }

            int chosen = MessageDialog.Show(container, dialogHost, taskDialog.Icon, title, taskDialog.Content, taskDialog.Tasks.Select(task => task.Text).ToList(), 0);
            return chosen >= 0 && chosen < taskDialog.Tasks.Count ? taskDialog.Tasks[chosen] : null;
        }
    }
}
