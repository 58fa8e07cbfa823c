using System;
using System.Collections.ObjectModel;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// View model behind one scope node: its name, image and refresh state, and the view models of
    /// the result panes that currently show the node.
    /// </summary>
    public abstract class NodeViewModelBase : ViewModelBase
    {
        private readonly ObservableCollection<object> _resultPaneViewModels = new ObservableCollection<object>();

        protected NodeViewModelBase(IUnityContainer container)
            : base(container)
        {
            ResultPaneViewModels = new ReadOnlyObservableCollection<object>(_resultPaneViewModels);
        }

        public string DisplayName
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        public Enum ImageId
        {
            get { return PropertyBag.GetAuto<Enum>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Whether the console offers Refresh for the node.
        /// </summary>
        public bool RefreshEnabled
        {
            get { return PropertyBag.GetAuto<bool>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The scope node made for this view model; null until NodeFactory has made it.
        /// </summary>
        public NodeBase Node { get; internal set; }

        public ReadOnlyObservableCollection<object> ResultPaneViewModels { get; private set; }

        /// <summary>
        /// Raised when the user refreshes the node in the console.
        /// </summary>
        public event EventHandler RefreshRequested;

        public event EventHandler<ResultPaneChangedEventArgs> ResultPaneAdded;

        public event EventHandler<ResultPaneChangedEventArgs> ResultPaneRemoved;

        public void AddResultPane(object resultPane)
        {
            _resultPaneViewModels.Add(resultPane);
            OnNewResultPane(resultPane);

            var handler = ResultPaneAdded;
            if (handler != null)
            {
                handler(this, new ResultPaneChangedEventArgs(resultPane));
            }
        }

        /// <summary>
        /// The pane is gone from ResultPaneViewModels when ResultPaneRemoved is raised.
        /// </summary>
        public void RemoveResultPane(object resultPane)
        {
            _resultPaneViewModels.Remove(resultPane);

            var handler = ResultPaneRemoved;
            if (handler != null)
            {
                handler(this, new ResultPaneChangedEventArgs(resultPane));
            }
        }

        protected virtual void OnNewResultPane(object newResultPane)
        {
        }

        internal void OnRefreshRequested()
        {
            FireEvent(RefreshRequested);
        }
    }

    public sealed class ResultPaneChangedEventArgs : EventArgs
    {
        public ResultPaneChangedEventArgs(object resultPane)
        {
            ResultPane = resultPane;
        }

        public object ResultPane { get; private set; }
    }
}
