/*
 * Builds a tree of nodes from an XML configuration file and keeps the console's scope-node tree in
 * step with it. LoadConfiguration deserializes the file and constructs the root, whose constructor
 * resolves a scope-node view model for every configured node and recurses into the child
 * configurations. Every node in one tree shares a single SharedContext, which records the
 * result-pane contexts that view models announce and the scope nodes still waiting to be expanded.
 * UpdateTreeState runs on the dispatcher thread and inserts or removes lazily created ScopeNode
 * objects according to each view model's visibility.
 */
namespace Obrotro.Console.CommonControls.Mmc
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;

    using Obrotro.Console.CommonControls.Mmc.Bridge;
    using Obrotro.Console.CommonControls.Mmc.Config;

    using Microsoft.ManagementConsole;
    using Microsoft.Practices.Unity;

    using ScopeNode = Microsoft.ManagementConsole.ScopeNode;

    using MmcConfig = Obrotro.Console.CommonControls.Mmc.Config.MmcConfig;
    using Node = Obrotro.Console.CommonControls.Mmc.Config.Node;

    public class MmcNode : ViewModelBase
    {
        private readonly IList<MmcNode> _children = new List<MmcNode>();
        private readonly MmcNode _parent;
        private readonly NodeViewModelBase _scopeNodeViewModel;
        private readonly SharedContext _sharedContext;
        private ScopeNode _scopeNode;
        private bool _registered;

        private MmcNode(IUnityContainer container, Node nodeConfig, MmcNode parent)
            : base(container)
        {
            _parent = parent;

            // Only the root creates a SharedContext, and children reuse their parent's. A result
            // pane announced by any node is therefore visible to the whole tree.
            _sharedContext = parent != null ? parent._sharedContext : new SharedContext();

            if (nodeConfig == null)
            {
                throw new ArgumentNullException("nodeConfig");
            }

            // Type.GetType returns null for a name it cannot resolve, which is usually a name that
            // is not assembly-qualified and whose type is outside the calling assembly and
            // mscorlib. That null is turned into the exception below.
            ScopeNodeType = Type.GetType(nodeConfig.ScopeNodeClass);
            if (ScopeNodeType == null)
            {
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture, "The scope node {0} could not be found", nodeConfig.ScopeNodeClass));
            }

            ResultPaneType = Type.GetType(nodeConfig.ResultPaneClass);
            if (ResultPaneType == null)
            {
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture, "The result pane {0} could not be found", nodeConfig.ResultPaneClass));
            }

            // With a container-controlled lifetime, Unity hands out one instance per type in this
            // container. Two configuration nodes that name the same class therefore share one view
            // model.
            container.RegisterType(ScopeNodeType, new ContainerControlledLifetimeManager());
            container.RegisterType(ResultPaneType, new ContainerControlledLifetimeManager());

            _scopeNodeViewModel = (NodeViewModelBase)container.Resolve(ScopeNodeType);

            // These subscriptions are how result-pane contexts enter and leave the shared
            // dictionary that UpdateTreeState and pending expansions rely on.
            _scopeNodeViewModel.ResultPaneAdded += ResultPaneAdded;
            _scopeNodeViewModel.ResultPaneRemoved += ResultPaneRemoved;

            if (nodeConfig.Node1 != null)
            {
                // Children are constructed depth first, so the whole configured subtree exists
                // once the root constructor returns.
                foreach (Node childNode in nodeConfig.Node1)
                {
                    Children.Add(new MmcNode(container, childNode, this));
                }
            }
        }

        private void ResultPaneAdded(object sender, ResultPaneChangedEventArgs e)
        {
            NodeResultPageViewModelBase resultPane = e.ResultPane as NodeResultPageViewModelBase;
            if (resultPane == null)
            {
                return;
            }

            // Panes are keyed by ViewId. A second pane with an ID already present keeps the first
            // context registered.
            if (_sharedContext.ResultPaneContexts.ContainsKey(resultPane.ViewId) == false)
            {
                _sharedContext.ResultPaneContexts.Add(resultPane.ViewId, resultPane.ResultPaneContext);
            }

            // If there are nodes waiting for a result pane context to exist, it's because
            // one of the scope nodes needs to be expanded, but we don't have an active
            // result pane view. Now we have one, so can perform the expansion.
            if (_sharedContext.PendingExpansions.Count > 0)
            {
                // The queue is copied and cleared before the deferred work runs, so nodes queued
                // while the callback is pending are kept for the next pane and not lost. Each
                // pending node is expanded in every known context.
                var pendingExpansion = _sharedContext.PendingExpansions.ToList();
                _sharedContext.PendingExpansions.Clear();
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (var toExpand in pendingExpansion)
                    {
                        foreach (var context in _sharedContext.ResultPaneContexts.Values)
                        {
                            context.ExpandScopeNode(toExpand);
                        }
                    }
                }));
            }
        }

        private void ResultPaneRemoved(object sender, ResultPaneChangedEventArgs e)
        {
            NodeResultPageViewModelBase resultPane = e.ResultPane as NodeResultPageViewModelBase;
            if (resultPane == null)
            {
                return;
            }

            // Remove the result pane context from shared context only if this result view control has been removed
            // from all scope nodes.
            if (GetNodes(GetRootNode()).SelectMany(x => x.ScopeNodeViewModel.ResultPaneViewModels)
                .OfType<NodeResultPageViewModelBase>()
                .All(x => x.ViewId != resultPane.ViewId))
            {
                _sharedContext.ResultPaneContexts.Remove(resultPane.ViewId);
            }
        }

        public ScopeNode GetScopeNode()
        {
            // Created on first call and cached. UpdateTreeState depends on getting back the same
            // ScopeNode object each time, because it compares nodes with ReferenceEquals.
            return _scopeNode ?? (_scopeNode = NodeFactory.CreateNode(Container, _scopeNodeViewModel));
        }

        public NodeViewModelBase ScopeNodeViewModel
        {
            get { return _scopeNodeViewModel; }
        }

        public IList<MmcNode> Children
        {
            get { return _children; }
        }

        public Type ScopeNodeType { get; private set; }

        public Type ResultPaneType { get; private set; }

        public void UpdateTreeState()
        {
            // Throws InvalidOperationException when called off the dispatcher thread, because the
            // MMC node collections are changed below.
            Dispatcher.VerifyAccess();

            ScopeNode scopeNode = GetScopeNode();

            int index = 0;

            // Captured before the loop so the node can be seen going from no children to some,
            // which triggers the expansion at the end.
            var scopeNodeHadChildren = scopeNode.Children.Count > 0;

            // index points at the tree position where the next visible child belongs. For example,
            // with children A, B and C, a tree of [A, C], and B now visible: A matches at 0 and
            // index becomes 1, B differs from C so it is inserted there, giving [A, B, C], and C
            // then matches at 2.
            foreach (MmcNode child in Children)
            {
                bool shouldShow;
                try
                {
                    // A view model that is not INodeIsVisible always shows. Any exception from the
                    // check hides the child rather than stopping the walk.
                    shouldShow = ShouldShow(child);
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex);
                    TraceErr("Error getting node ShouldShow state, hiding node: {0}", ex);
                    shouldShow = false;
                }

                var mmcTreeNode = index < scopeNode.Children.Count ? scopeNode.Children[index] : null;
                ScopeNode childScopeNode = child.GetScopeNode();

                if (shouldShow)
                {
                    try
                    {
                        // The child's subtree is updated before the child is placed. A failure
                        // anywhere in that subtree hides the child.
                        child.UpdateTreeState();
                    }
                    catch (Exception ex)
                    {
                        ShowErrorMessage(ex);
                        TraceErr("Error updating MMC node tree{0}", ex);
                        shouldShow = false;
                    }
                }

                if (shouldShow)
                {
                    // All good. Let's make sure the child is in place and move on. There may
                    // be children which should be removed below it.
                    if (!ReferenceEquals(mmcTreeNode, childScopeNode))
                    {
                        scopeNode.Children.Insert(index, childScopeNode);
                    }

                    index++;
                }
                else if (ReferenceEquals(mmcTreeNode, childScopeNode))
                {
                    // The child should be hidden, but it's still in the tree.
                    // mmcTreeNode will be null if there are no more items in the
                    // scopeNode tree.
                    scopeNode.Children.RemoveAt(index);
                }
            }

            if (!scopeNodeHadChildren && scopeNode.Children.Count > 0)
            {
                // This scope node only got children after the tree went through
                // this update process. In order to make the tree appear visually
                // correct, we need to expand this node manually. Otherwise, the
                // extender node, if any, would show instead.
                if (_sharedContext.ResultPaneContexts.Any())
                {
                    // The dictionary's live value collection is captured, so the deferred callback
                    // sees whatever contexts exist when it runs.
                    var rpcs = _sharedContext.ResultPaneContexts.Values;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        foreach (var context in rpcs)
                        {
                            context.ExpandScopeNode(_scopeNodeViewModel);
                        }
                    }));
                }
                else
                {
                    // Fingers crossed, there's going to be a result pane api view shortly after this runs
                    _sharedContext.PendingExpansions.Add(_scopeNodeViewModel);
                }
            }
        }

        private MmcNode GetRootNode()
        {
            MmcNode current = this;
            while (current._parent != null)
            {
                current = current._parent;
            }

            return current;
        }

        private static IEnumerable<MmcNode> GetNodes(MmcNode node)
        {
            yield return node;
            // A recursive pre-order walk that yields a node before all of its descendants. Each
            // level adds one nested iterator.
            foreach (var grandChild in node.Children.SelectMany(GetNodes))
            {
                yield return grandChild;
            }
        }

        private static bool ShouldShow(MmcNode mmcNode)
        {
            var condition = mmcNode.ScopeNodeViewModel as INodeIsVisible;

            // Only view models implementing INodeIsVisible can hide themselves.
            return condition == null || condition.IsVisible();
        }

        public override string ToString()
        {
            return _scopeNodeViewModel.DisplayName;
        }

        public static MmcNode LoadConfiguration(IUnityContainer container, string configFilePath, bool registerTypes)
        {
            CommonControlsMmcInitialization.VerifyInitialized(container);

            MmcConfig config;

            // The reader rejects DTDs and has no resolver, so no external entities are loaded. A
            // missing file or bad XML throws out of this method.
            using (StreamReader configStream = File.OpenText(configFilePath))
            using (XmlReader xmlReader = XmlReader.Create(configStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                config = (MmcConfig)new System.Xml.Serialization.XmlSerializer(typeof(MmcConfig)).Deserialize(xmlReader);
            }

            MmcNode root = new MmcNode(container, config.Node, null);

            // Registration goes through the root only. The provider is given the root node and
            // does the rest.
            if (registerTypes)
            {
                root.RegisterNodeTypes();
            }

            return root;
        }

        public void RegisterNodeTypes()
        {
            // Guards against registering the same tree twice. The flag is set only after
            // RegisterTypes returns, so a failed registration can be retried.
            if (_registered)
            {
                return;
            }

            var provider = Container.Resolve<IScopeNodeDescriptionProvider>();
            provider.RegisterTypes(this);

            _registered = true;
        }

        private class SharedContext
        {
            private readonly IDictionary<Guid, IResultPaneContext> _resultPaneContexts =
                new Dictionary<Guid, IResultPaneContext>();

            private readonly IList<NodeViewModelBase> _pendingExpansions = new List<NodeViewModelBase>();

            public IDictionary<Guid, IResultPaneContext> ResultPaneContexts
            {
                get { return _resultPaneContexts; }
            }

            public IList<NodeViewModelBase> PendingExpansions
            {
                get { return _pendingExpansions; }
            }
        }
    }
}
