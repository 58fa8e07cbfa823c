/*
 * Maps view-model types to view types: RegisterTypes walks an MmcNode tree depth-first, parent
 * before children, and GetNodeViewType then looks up the map, so registration must come first.
 */
using System;
using System.Collections.Generic;
using Obrotro.Console.CommonControls.Mmc.Bridge;

namespace Obrotro.Console.CommonControls.Mmc
{
    internal sealed class ScopeNodeDescriptionProvider : INodeViewTypeProvider, IScopeNodeDescriptionProvider
    {
        private readonly IDictionary<Type, Type> _nodeDescriptionByType = new Dictionary<Type, Type>();

        public Type GetNodeViewType(Type nodeViewModelType)
        {
            if (nodeViewModelType == null)
                throw new ArgumentNullException(nameof(nodeViewModelType));
            // A type that was never registered leaves type null, so callers get null rather than
            // an exception.
            _nodeDescriptionByType.TryGetValue(nodeViewModelType, out var type);
            return type;
        }
        
        public void RegisterTypes(MmcNode topNode)
        {
            AddNodeDescription(topNode.ScopeNodeType, topNode.ResultPaneType);
            foreach (var node in topNode.Children)
            {
                RegisterTypes(node);
            }
        }

        private void AddNodeDescription(Type nodeViewModelType, Type nodeViewType)
        {
            // Dictionary.Add throws if the same view-model type appears twice in the tree.
            _nodeDescriptionByType.Add(nodeViewModelType, nodeViewType);
        }
    }
}
