using System.Collections.Generic;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Lets an operation running behind a progress window change the window's content and buttons.
    /// </summary>
    public interface IProgressDetailsReporter
    {
        object Details { get; set; }

        object BottomBarContent { get; set; }

        IEnumerable<DialogContentControlCustomButton> CustomButtons { get; set; }

        bool KeepOpen { get; set; }

        string CancelText { get; set; }

        void RequestClose();
    }
}
