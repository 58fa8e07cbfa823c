using System;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Learns the result pane type of every node of a configured tree.
    /// </summary>
    public interface IScopeNodeDescriptionProvider
    {
        void RegisterTypes(MmcNode topNode);
    }

    /// <summary>
    /// Gives the result pane (view) type registered for a node view model type, or null.
    /// </summary>
    public interface INodeViewTypeProvider
    {
        Type GetNodeViewType(Type nodeViewModelType);
    }
}
