/*
 * Manages a scope node's result pane view models: it keeps the node's refresh availability in step
 * with the panes' refresh commands, refreshes the panes on request, and lets callers target a pane
 * by view id before that pane exists. A request for a missing pane is stored under its view id. It
 * is replayed when OnNewResultPane later reports a pane with that id. Pending requests and the
 * refresh hooks are handled on the dispatcher thread, which ProcessPendingRequest checks.
 */
using System;
using System.Linq;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Microsoft.Practices.Unity;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Mmc
{
    public abstract class ScopeNodeViewModelBase : NodeViewModelBase, INodeIsVisible
    {
        /// <summary>
        /// Pending actions keyed by view id, at most one per view. An entry is removed only after
        /// its action has run against a pane of the right type.
        /// </summary>
        private readonly IDictionary<Guid, Func<NodeResultPageViewModelBase, bool>> _pendingResultPaneRequests = new Dictionary<Guid, Func<NodeResultPageViewModelBase, bool>>();

        protected ScopeNodeViewModelBase(IUnityContainer container, string displayName, Enum imageId)
            : base(container)
        {
            DisplayName = displayName;
            ImageId = imageId;
            // Every refresh request for the node fans out to the result pages through
            // PerformRefresh.
            RefreshRequested += PerformRefresh;
            ((INotifyCollectionChanged)ResultPaneViewModels).CollectionChanged += OnResultPaneViewModelsChanged;
        }

        public virtual bool IsVisible()
        {
            return true;
        }

        protected override void OnNewResultPane(object newResultPane)
        {
            var nrp = newResultPane as NodeResultPageViewModelBase;
            if (nrp != null)
            {
                // The pending work is looked up before the base handling runs. Because it is
                // dispatched asynchronously, it actually runs after this call returns.
                ProcessPendingRequest(nrp);
            }

            base.OnNewResultPane(newResultPane);
        }

        protected void PerformResultPaneAction<T>(IResultPaneContext context, Action<T> resultPaneAction) where T:NodeResultPageViewModelBase
        {
            // Only a pane of type T whose ViewId matches the context counts, and the first match
            // wins.
            var resultPane = ResultPaneViewModels.OfType<T>().FirstOrDefault(x => x.ViewId == context.ViewId);

            if (resultPane != null)
            {
                try
                {
                    // Exceptions from the action are shown to the user through ShowErrorMessage
                    // instead of reaching the caller.
                    resultPaneAction(resultPane);
                }
                catch (Exception e)
                {
                    ShowErrorMessage(e);
                }
            }
            else
            {
                // With no matching pane yet, the action is deferred until a pane with this view id
                // appears.
                RecordResultPaneRequest(context, pane =>
                    {
                        var typedPane = pane as T;
                        if (typedPane == null)
                        {
                            // Returning false keeps the request pending, so a later pane of type T
                            // with the same view id can still run it.
                            return false;
                        }

                        try
                        {
                            resultPaneAction(typedPane);
                        }
                        catch (Exception e)
                        {
                            ShowErrorMessage(e);
                        }
                        
                        // Returns true even when the action threw, since the error was already
                        // shown, so the entry is dropped.
                        return true;

                    });
            }
        }

        private void RecordResultPaneRequest(IResultPaneContext context, Func<NodeResultPageViewModelBase, bool> request)
        {
            if (_pendingResultPaneRequests.ContainsKey(context.ViewId))
            {
                TraceErr("A pending action for this view was overwritten");
            }
            // A later request replaces an earlier one for the same view, so only the newest action
            // runs.
            _pendingResultPaneRequests[context.ViewId] = request;
        }

        private void ProcessPendingRequest(NodeResultPageViewModelBase resultPane)
        {
            Dispatcher.VerifyAccess();

            Func<NodeResultPageViewModelBase, bool> request;
            if (!_pendingResultPaneRequests.TryGetValue(resultPane.ViewId, out request))
            {
                return;
            }
            

            // BeginInvoke lets the new pane finish its own setup before the stored action touches
            // it. The entry is removed only when the stored function returns true.
            Dispatcher.BeginInvoke(new Action(() =>
                {

                    if (request(resultPane))
                    {
                        _pendingResultPaneRequests.Remove(resultPane.ViewId);
                    }
                }));
        }
        
        private void OnResultPaneViewModelsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // A Reset carries no OldItems, so the CanExecuteChanged handlers could not be
                // detached. It is rejected instead.
                throw new InvalidOperationException("ScopeNodeViewModelBase.OnResultPaneViewModelsChanged cannot handle Reset events");
            }

            if (e.OldItems != null)
            {
                foreach (var resultPage in e.OldItems.OfType<NodeResultPageViewModelBase>())
                {
                    resultPage.RefreshCommand.CanExecuteChanged -= UpdateCanRefresh;
                }
            }

            if (e.NewItems != null)
            {
                foreach (var resultPage in e.NewItems.OfType<NodeResultPageViewModelBase>())
                {
                    resultPage.RefreshCommand.CanExecuteChanged += UpdateCanRefresh;
                }
            }

            // Recomputed after every add or remove, so removing the last refreshable page turns
            // refresh off.
            UpdateCanRefresh(this, EventArgs.Empty);
        }

        private void UpdateCanRefresh(object sender, EventArgs e)
        {
            // Any yields false on an empty collection, so a node with no result pages reports
            // refresh as disabled.
            RefreshEnabled = ResultPaneViewModels.OfType<NodeResultPageViewModelBase>().Any(resultPage => resultPage.RefreshCommand.CanExecute(null));
        }

        private void PerformRefresh(object sender, EventArgs e)
        {
            foreach (NodeResultPageViewModelBase resultPage in ResultPaneViewModels.OfType<NodeResultPageViewModelBase>())
            {
                var command = resultPage.RefreshCommand;
                // Pages whose command cannot execute are skipped rather than stopping the whole
                // refresh.
                if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            }
        }
    }
}
