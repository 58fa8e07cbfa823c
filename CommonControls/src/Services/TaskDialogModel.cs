using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// A message with a list of tasks the user chooses between.
    /// </summary>
    public class TaskDialogModel
    {
        public TaskDialogModel()
        {
            Tasks = new List<TaskDialogTaskModel>();
            Icon = MessageDialogIcon.Question;
        }

        public object Content { get; set; }

        public MessageDialogIcon Icon { get; set; }

        public IList<TaskDialogTaskModel> Tasks { get; private set; }
    }

    /// <summary>
    /// One choice of a task dialog.
    /// </summary>
    public class TaskDialogTaskModel
    {
        public TaskDialogTaskModel(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
