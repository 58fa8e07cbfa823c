namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// A node view model that can hide its node from the scope tree; see MmcNode.UpdateTreeState.
    /// </summary>
    public interface INodeIsVisible
    {
        bool IsVisible();
    }
}
