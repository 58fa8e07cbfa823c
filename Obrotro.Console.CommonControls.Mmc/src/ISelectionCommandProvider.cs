using Obrotro.Console.CommonControls.Mmc.Bridge;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// A details tab that adds the commands for its own selection to the actions pane; null when
    /// none apply.
    /// </summary>
    public interface ISelectionCommandProvider
    {
        ResultPaneSelectionCommandGroup GetSelectionCommands();
    }
}
