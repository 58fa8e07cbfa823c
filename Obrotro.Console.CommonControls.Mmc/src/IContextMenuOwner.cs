namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Decides whether the named context menu opens for the element it was raised on.
    /// </summary>
    public interface IContextMenuOwner
    {
        bool ShouldShowContextMenu(string contextMenuName, object originalSource);
    }
}
