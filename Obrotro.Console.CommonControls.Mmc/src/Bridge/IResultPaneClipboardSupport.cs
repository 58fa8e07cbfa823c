using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    /// <summary>
    /// Implemented by a result pane view model (or Windows Forms control) that puts data on the
    /// console clipboard and takes pastes of the listed formats.
    /// </summary>
    public interface IResultPaneClipboardSupport
    {
        IEnumerable<string> AllowedClipboardFormatIdsForPaste { get; }

        IEnumerable<ClipboardItem> ClipboardData { get; }
    }
}
