namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// What happens after a node command has run.
    /// </summary>
    public enum CommandCompletionAction
    {
        None,

        /// <summary>
        /// The result pane of the command's tab is refreshed.
        /// </summary>
        RefreshNode
    }
}
