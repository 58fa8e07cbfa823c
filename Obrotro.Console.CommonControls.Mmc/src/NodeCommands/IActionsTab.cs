namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// The tab whose commands a NodeCommandProvider holds.
    /// </summary>
    public interface IActionsTab
    {
        bool IsTabSelected { get; }

        TabbedResultPaneViewModelBase Parent { get; }
    }
}
