/*
 * An empty tree node with no state of its own; TreeItemViewModel.HasPlaceholder looks for a lone
 * instance of it among a node's Children.
 */
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public sealed class ExpandingPlaceholder : TreeItemViewModel
    {
        public ExpandingPlaceholder(IUnityContainer container)
            : base(container)
        {
        }
    }
}
