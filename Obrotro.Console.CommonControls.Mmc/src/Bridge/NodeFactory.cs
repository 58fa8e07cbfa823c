using Obrotro.Console.CommonControls.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    /// <summary>
    /// Makes the MMC scope node of a node view model. Its result view is a MainFormView hosting
    /// the view registered for the view model type; a type without one shows a message instead.
    /// </summary>
    internal static class NodeFactory
    {
        public static ScopeNode CreateNode(IUnityContainer container, NodeViewModelBase viewModel)
        {
            var node = new NodeBase(viewModel);

            if (viewModel.ImageId != null && container.IsRegistered<IMmcImageManager>())
            {
                node.ImageIndex = container.Resolve<IMmcImageManager>().GetActionImageIndex(viewModel.ImageId);
                node.SelectedImageIndex = node.ImageIndex;
            }

            var viewType = container.Resolve<INodeViewTypeProvider>().GetNodeViewType(viewModel.GetType());
            if (viewType != null)
            {
                node.ViewDescriptions.Add(new FormViewDescription
                {
                    DisplayName = viewModel.DisplayName,
                    ViewType = typeof(MainFormView),
                    ControlType = typeof(MainFormViewControl),
                    Tag = new MainFormViewDescriptionTag { Container = container, ViewType = viewType },
                });
            }
            else
            {
                node.ViewDescriptions.Add(new MessageViewDescription
                {
                    DisplayName = Resources.InvalidNodeDescription,
                    BodyText = Resources.InvalidNodeDescriptionMessage(viewModel.GetType().FullName),
                });
            }

            node.ViewDescriptions.DefaultIndex = 0;
            viewModel.Node = node;
            return node;
        }
    }
}
