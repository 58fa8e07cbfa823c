using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    /// <summary>
    /// This class supports display of a hierachical object structure in a tree view. Each
    /// object is displayed as a item in a tree view. Expansion of each node (object) is 
    /// lazy. All items support being checked, which then allows the user of this class
    /// to iterate over the checked items. There is optional support for visiting
    /// all items in the tree as well.
    /// </summary>
    public sealed class DynamicTreeViewManager : IDisposable
    {
        /// <summary>
        /// A reference to the list being modified is passed in.
        /// All updates to that list will be done in the Context of the supplied dispatcher
        /// </summary>
        /// <param name="container">Container that can resolve a Dispatcher</param>
        /// <param name="targetList">List that the view layer is databound to</param>
        /// <param name="objectProvider">Function to provide the top level objects for the tree</param>
        public DynamicTreeViewManager(IUnityContainer container, IList<TreeItemViewModel> targetList, Func<IEnumerable> objectProvider)
        {
            // Container is needed at once to resolve the Dispatcher that owns all list updates.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            if (targetList == null)
            {
                throw new ArgumentNullException("targetList");
            }
            // Every later VerifyAccess or Invoke uses this dispatcher, so the manager must be
            // built on, or for, the UI thread bound to targetList.
            _dispatcher = container.Resolve<Dispatcher>();
            Container = container;
            // Assigned straight to the property, so a null objectProvider is accepted here; Start
            // then fails when the first worker calls it.
            ObjectProvider = objectProvider;
            _targetList = targetList;
        }

        /// <summary>
        /// Supplies the list of objects that is the root of the tree visible in the 
        /// target list.
        /// </summary>
        public Func<IEnumerable> ObjectProvider
        {
            get
            {
                return _objectProvider;
            }
            set
            {
                CheckDisposed();
                _dispatcher.VerifyAccess();
                // Configuration changes are only allowed while stopped, because running workers
                // read these delegates from background threads.
                if (!_stopped)
                {
                    throw new InvalidOperationException("ObjectProvider cannot be changed while runnning");
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _objectProvider = value;
            }
        }

        /// <summary>
        /// Callback method to convert an arbitrary object into a tree item view model
        /// If it is necessary to create objects that are not TreeItemViewModel in the 
        /// context of this dispatcher, then provide a ViewModelConverter to turn them into
        /// TreeItemViewModel objects. This is run in the Dispatcher context passed in the 
        /// constructor
        /// </summary>
        public Func<object, TreeItemViewModel> ViewModelConverter
        {
            get
            {
                return _viewModelConverter;
            }
            set
            {
                CheckDisposed();
                _dispatcher.VerifyAccess();
                // A null converter is allowed; children are then used as-is and anything not
                // already a TreeItemViewModel is dropped.
                if (!_stopped)
                {
                    throw new InvalidOperationException("ViewModelConverter cannot be changed while runnning");
                }
                _viewModelConverter = value;
            }
        }

        public bool IsRunning
        {
            get
            {
                return !_stopped;
            }
        }

        public bool HasCheckedItems
        {
            get
            {
                return _hasCheckedItems;
            }
            private set
            {
                // The event fires only on an actual change, not on every checkbox click.
                if (_hasCheckedItems == value)
                {
                    return;
                }
                _hasCheckedItems = value;
                OnHasCheckedItemsChanged();
            }
        }

        public event EventHandler HasCheckedItemsChanged;

        /// <summary>
        /// Add an expander to extend the expansion capability. IDynamicChildProvider 
        /// is the default supported interface, providing another means of expansion
        /// will confer ability to expand a certain type of object, the expander should return
        /// the children of the object that contains the reference
        /// example:
        /// Department("MyDept") contains Employee("bob"), Employee("alice"), Employee("jo")
        /// adding an expander with object o as Department for function c => c.EmployeeList
        /// will mean that when Department("MyDept") is expanded, Employee("bob"), Employee("alice"), 
        /// Employee("jo") will be the child items
        /// Additionally if any of the expanders return NULL to indicate childless nodes, the
        /// node will automatically be promoted to a leaf node.
        /// </summary>
        /// <param name="expander">Function that will expand an object of the provided Type</param>
        private void AddExpander(Type type, Func<object, IEnumerable> expander, bool expandImmediately)
        {
            // Expanders are read by background workers without locking, so the dictionary may only
            // change while stopped.
            if (_stopped != true)
            {
                throw new InvalidOperationException("Cannot add expanders while running");
            }
            if (type == null)
            {
                throw new ArgumentException("type cannot be NULL", "type");
            }
            if (expander == null)
            {
                throw new ArgumentException("expander cannot be NULL", "expander");
            }
            // Dictionary.Add throws ArgumentException if an expander for the same type already
            // exists; call RemoveExpander first to replace one.
            _expanders.Add(type, expander);
            if (expandImmediately)
            {
                _expandNowTypes.Add(type);
            }
        }

        public void ClearExpanders()
        {
            CheckDisposed();
            _dispatcher.VerifyAccess();
            if (_stopped != true)
            {
                throw new InvalidOperationException("Cannot clear expanders while running");
            }
            _expanders.Clear();
            _expandNowTypes.Clear();
        }

        public void AddExpander<T>(Func<T, IEnumerable> expander, bool expandImmediately)
        {
            CheckDisposed();
            _dispatcher.VerifyAccess();
            // Lookup is by exact runtime type, so an expander for a base type is not used for
            // instances of derived types.
            AddExpander(typeof(T), (o) => expander((T)o), expandImmediately);
        }

        /// <summary>
        /// Remove an expander added to expand a particular type. 
        /// </summary>
        /// <param name="type">Type for which expansion shoudl be removed</param>
        public void RemoveExpander(Type type)
        {
            CheckDisposed();
            _dispatcher.VerifyAccess();
            if (_stopped != true)
            {
                throw new InvalidOperationException("Cannot remove expanders while running");
            }
            _expanders.Remove(type);
            if (_expandNowTypes.Contains(type))
            {
                _expandNowTypes.Remove(type);
            }
        }

        /// <summary>
        /// Tells the manager to start enumerating the items on the target
        /// list and populating subtrees. Will clear out the target list
        /// Run on the Dispatcher
        /// </summary>
        public void Start()
        {
            CheckDisposed();
            _dispatcher.VerifyAccess();
            if (_stopped == false)
            {
                throw new InvalidOperationException("DynamicTreeviewSupport already started");
            }
            // Marked running before the list is filled, so the property setters and expander
            // methods already refuse changes.
            _stopped = false;
            ClearTargetList();
            // A placeholder stands in at the root until the object provider's results arrive and
            // AddNodesToTree replaces it.
            ExpandingPlaceholder root = new ExpandingPlaceholder(Container);
            _targetList.Add(root);
            // TraverseTree blocks on this event, so traversal waits until the top level has been
            // populated.
            _rootExpansionComplete.Reset();
            _workers = new Workers(this);
            // The root uses the expander overload with no parent node, so FinishExpanding is
            // skipped and completion is signalled through the callback instead.
            _workers.RunExpandNodeWorker(_targetList, (o) => _objectProvider(), () => _rootExpansionComplete.Set());
            UpdateHasCheckedItems();
       }

        /// <summary>
        /// Removes the checked item event handler from all children of the target list
        /// and then clears the list
        /// </summary>
        private void ClearTargetList()
        {
            // Only top-level items carry the handler, matching where AddNodesToTree subscribes it.
            foreach (TreeItemViewModel item in _targetList)
            {
                item.IsCheckedChanged -= TreeItemCheckedChanged;
            }
            _targetList.Clear();
        }

        /// <summary>
        /// Stops enumeration, all subtree population, doesn't clear
        /// the target list. Run on the Dispatcher
        /// </summary>
        public void Stop()
        {
            CheckDisposed();
            _dispatcher.VerifyAccess();
            // Workers already running still finish, but their results are discarded once the
            // Workers object is stopped.
            _stopped = true;
            _workers.Stop();
            // Calling Stop twice, or before Start, dereferences a null Workers here and throws.
            _workers = null;
            ClearTargetList();
        }

        /// <summary>
        /// Visit each item in the tree, depth first, the visitor callback should 
        /// set VisitChildren to false if it does not want the children of that
        /// node visited
        /// </summary>
        /// <param name="visitor">Callback to invoke for each item in tree</param>
        public void TraverseTree(EventHandler<TreeVisitorEventArgs> visitor)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException("visitor");
            }
            // Traversal waits on background expansion that completes on the dispatcher, so running
            // it on that thread would deadlock.
            if (_dispatcher.CheckAccess())
            {
                throw new InvalidOperationException("TraverseTree should not be called from the DispatcherThread as it will lock up the UI");
            }
            this.TraverseTree(_targetList, visitor);
        }

        /// <summary>
        /// This will visit each checked item in the tree, if an unchecked item is encountered
        /// then the children of that node are not visited. This is gated on the state of the
        /// node, if the node is expanded, then the children are checked. If the node is not
        /// expanded, then the children will be visited. e.g.
        /// 
        ///      A (Checked)
        ///          / \
        ///         B   C (Not Checked)
        ///              
        /// if the tree is fully expanded when this method is called, then A and B 
        /// will be visited. If the node C has not yet been expanded, then C will 
        /// be visited, since we cannot tell if it has any checked children or not.
        /// If C has been expanded then neither B, nor C will be visited
        /// </summary>
        /// <param name="visitor"></param>
        public void TraverseCheckedItems(EventHandler<TreeVisitorEventArgs> visitor)
        {
            TraverseTree((s, e) =>
                {
                    // The caller's visitor sees only checked items; Abort and VisitChildren are
                    // copied back to steer the outer walk.
                    if (e.Item.IsChecked.GetValueOrDefault())
                    {
                        TreeVisitorEventArgs args = new TreeVisitorEventArgs(e.Item);
                        args.VisitChildren = true;
                        visitor(this, args);
                        e.VisitChildren = args.VisitChildren;
                        e.Abort = args.Abort;
                    }
                    else
                    {
                        //handle the indeterminate checked state
                        e.VisitChildren = e.Item.IsChecked == null;
                    }
                });
        }

        /// <summary>
        /// Invoked when any expanding placeholder within this manager is expanded
        /// </summary>
        /// <param name="sender">TreeItemViewModel containing the expanding placeholder</param>
        /// <param name="e"></param>
        private void ExpandTreeNode(object sender, EventArgs e)
        {
            _dispatcher.VerifyAccess();
            ExpandNode((TreeItemViewModel)sender);
        }

        /// <summary>
        /// Expand the provided tree node to display its children
        /// </summary>
        /// <param name="expandingNode"></param>
        /// <exception cref="InvalidOperationException">Thrown if the Expanded event is registered on a node which has already been expanded</exception>
        private void ExpandNode(TreeItemViewModel expandingNode)
        {
            _dispatcher.VerifyAccess();
            // Nodes already expanded, or with no placeholder, are ignored, so repeated Expanded
            // events are harmless.
            if (!expandingNode.HasPlaceholder)
            {
                return;
            }
            if (expandingNode.IsExpanding)
            {
                throw new InvalidOperationException("Event handler called when it should have been deregistered");
            }
            // StartExpanding is called and the handler removed before the worker runs, so a second
            // Expanded event cannot start a duplicate expansion.
            expandingNode.StartExpanding();
            expandingNode.Expanded -= ExpandTreeNode;
            _workers.RunExpandNodeWorker(expandingNode.Children, expandingNode, null);
        }

        private TreeItemViewModel ConvertToViewModel(object model)
        {
            object result = model;
            if (_viewModelConverter != null)
            {
                // The converter runs synchronously on the dispatcher thread so view models are
                // created with UI-thread affinity, even when called from a worker.
                _dispatcher.Invoke(() => result = _viewModelConverter(model));
            }
            return result as TreeItemViewModel;
        }

        private bool IsExpandableNode(object obj)
        {
            // Type-registered expanders and IDynamicChildProvider both make a node expandable;
            // either suffices.
            return (obj is IDynamicChildProvider) || (_expanders.ContainsKey(obj.GetType()));
        }

        private bool IsExpandNowNode(object obj)
        {
            return _expandNowTypes.Contains(obj.GetType());
        }

        private Func<object, IEnumerable> GetNodeExpander(object nodeObjectToExpand)
        {
            // A registered expander takes precedence over IDynamicChildProvider for the same
            // object.
            if (_expanders.ContainsKey(nodeObjectToExpand.GetType()))
            {
                return _expanders[nodeObjectToExpand.GetType()];
            }
            var children = nodeObjectToExpand as IDynamicChildProvider;
            if (children != null)
            {
                return (o) => children.GetChildren();
            }
            throw new InvalidOperationException("Attempting to expand an object for which an expander is not available");
        }

        /// <summary>
        /// Tree visitor traverses the tree in a depth first manner, visiting children
        /// only if the visitor asks for them
        /// </summary>
        /// <param name="list">Collection of child items at this level of the tree</param>
        /// <param name="visitor"></param>
        private void TraverseTree(IEnumerable<TreeItemViewModel> list, EventHandler<TreeVisitorEventArgs> visitor)
        {
            //NOTE - This method can only be called on a background thread, and it 
            // is the callers responsibility to use a background thread, such as
            // BackgroundWorker.
            // NOTE - This method calls functions that access the dispatcher
            if (_stopped)
            {
                throw new InvalidOperationException("TraverseTree cannot be used when DynamicTreeviewSupport is stopped");
            }
            // Blocks until the root worker completes; it is set by Dispose too, so a waiting
            // traversal wakes and exits.
            _rootExpansionComplete.WaitOne();
            if (_isDisposed)
            {
                return;
            }

            foreach (TreeItemViewModel item in list)
            {
                var treeItem = item;
                bool visitChildren = false;
                bool abort = false;
                // The visitor and any expansion start run on the dispatcher; only the wait happens
                // on the background thread.
                _dispatcher.Invoke(new Action(() =>
                        {
                            var e = new TreeVisitorEventArgs(treeItem);
                            visitor(this, e);
                            // Disposal during traversal is treated as an abort.
                            abort = e.Abort || _isDisposed;
                            if (abort)
                            {
                                return;
                            }
                            visitChildren = e.VisitChildren;
                            if (!visitChildren || (!treeItem.HasPlaceholder))
                            {
                                return;
                            }
                            treeItem.Expanded -= ExpandTreeNode;
                            treeItem.StartExpanding();
                            _workers.RunExpandNodeWorker(treeItem.Children, treeItem, null);
                        }));
                if (abort)
                {
                    return;
                }
                // The node may also be expanding from a user click rather than this walk, so the
                // wait covers both cases.
                if (treeItem.IsExpanding)
                {
                    //wait for dispatcher to complete expansion of item fairly silly to cross boundaries twice
                    //but from a synchronisation stand point, it is simpler to do this async first
                    treeItem.WaitForExpandComplete();
                }

                // Children are read after expansion so the recursion sees real items rather than
                // the placeholder.
                if (visitChildren && treeItem.Children.Count > 0)
                {
                    this.TraverseTree(treeItem.Children, visitor);
                }
            }
        }

        /// <summary>
        /// Gets the children for a given node object
        /// </summary>
        /// <param name="nodeObjectToExpand">Should implement IDynamicChildProvider</param>
        /// <param name="expander">Used if IDynamicChildProvider was the object type, a custom expander can override IDynamicChildProvider</param>
        /// <returns>List of App view model objects to insert into the child collection of the node passed in</returns>
        private IEnumerable<TreeItemViewModel> GetChildrenForObject(TreeItemViewModel nodeObjectToExpand, Func<object, IEnumerable> expander)
        {
            var getChildren = expander ?? GetNodeExpander(nodeObjectToExpand);
            IEnumerable children;
            try
            {
                // Failures in the expander do not propagate; they turn into a single error item
                // shown under the node.
                children = getChildren(nodeObjectToExpand);

                //if children are null, we're looking at a leaf node, note this can't
                //just be overridden to IEnumerable<object> because no children is an expander is
                //expressed as returning null so that it can be base on a wrapped object
                if (children == null)
                {
                    // A null result marks a leaf; AddNodesToTree then clears the placeholder and adds
                    // nothing, whereas an empty sequence gives an empty list.
                    return null;
                }
                var list = new List<TreeItemViewModel>();
                foreach (object o in children)
                {
                    var child = ConvertToViewModel(o);
                    if (child != null)
                    {
                        // Expand-now children are filled recursively on this worker thread before they
                        // are returned, so they never get a placeholder.
                        if (IsExpandNowNode(child))
                        {
                            IEnumerable<TreeItemViewModel> grandchildren = GetChildrenForObject(child, null);
                            _dispatcher.Invoke(() => AddNodesToTree(child, child.Children, grandchildren));
                        }
                        list.Add(child);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                string errormessage = ExceptionHelper.GetFriendlyExceptionMessage(e);
                Log.TraceMsg("Exception in objProvider {0}", e);
                var errorChildren = new List<TreeItemViewModel>();
                // The error view model is created on the dispatcher for the same thread affinity
                // as converted items.
                _dispatcher.Invoke(() => errorChildren.Add(new ErrorTreeItemViewModel(Container, errormessage)));
                return errorChildren;
            }
        }

        /// <summary>
        /// Clears the items in the placeholder node list and adds TreeItemViewModel objects from the
        /// constructed collection.
        /// </summary>
        /// <param name="parent">TreeItemViewModel associated with the node we are updating</param>
        /// <param name="nodesToAdd">List of TreeItemViewModel objects to add to the placeholder nodelist. If not null</param>
        private void AddNodesToTree(TreeItemViewModel parent, ICollection<TreeItemViewModel> collectionToAddTo, IEnumerable<TreeItemViewModel> nodesToAdd)
        {
            _dispatcher.VerifyAccess();
            // Only top-level nodes feed HasCheckedItems, so only they get the checked-changed
            // subscription.
            if (collectionToAddTo == _targetList && nodesToAdd != null)
            {
                foreach (var node in nodesToAdd)
                {
                    node.IsCheckedChanged += TreeItemCheckedChanged;
                }
            }
            // Clearing removes the placeholder; nodes are then added in the order the expander
            // returned them.
            collectionToAddTo.Clear();
            if (nodesToAdd != null)
            {
                foreach (TreeItemViewModel node in nodesToAdd)
                {
                    // Expand-now nodes are skipped because their children were already added in
                    // GetChildrenForObject.
                    if (IsExpandableNode(node) && !IsExpandNowNode(node))
                    {
                        node.Expanded += ExpandTreeNode;
                        ExpandingPlaceholder placeholder = new ExpandingPlaceholder(Container) { Parent = node };
                        node.Children.Add(placeholder);
                    }
                    collectionToAddTo.Add(node);
                }
            }
            if (parent != null)
            {
                // FinishExpanding releases any thread blocked in WaitForExpandComplete on this
                // node.
                parent.FinishExpanding();
            }
        }

        /// <summary>
        /// Iterate over only the first level nodes of the tree to see if anything is checked.
        /// If the node is explicitly checked or has a null/indeterminate checked state, then
        /// we consider the tree to have checked items.
        /// </summary>
        private void UpdateHasCheckedItems()
        {
            _dispatcher.VerifyAccess();
            if (_stopped)
            {
                return;
            }
            // Only the first level is inspected; a null IsChecked counts as checked since some
            // child below is.
            HasCheckedItems = _targetList.Any(t => (t.IsChecked.GetValueOrDefault() ||
                t.IsChecked == null));
        }

        /// <summary>
        /// Invoked when any child of any node within this manager is checked.
        /// </summary>
        private void TreeItemCheckedChanged(object sender, EventArgs e)
        {
            UpdateHasCheckedItems();
        }

        private void OnHasCheckedItemsChanged()
        {
            if (HasCheckedItemsChanged != null)
            {
                HasCheckedItemsChanged(this, EventArgs.Empty);
            }
        }

        private class Workers
        {
            private readonly DynamicTreeViewManager _owner;
            private readonly HashSet<BackgroundWorker> _bgWorkers = new HashSet<BackgroundWorker>();
            /// <summary>
            /// Volatile because Stop is called on the dispatcher while this flag is also read when
            /// scheduling workers.
            /// </summary>
            private volatile bool _stopped;

            public Workers(DynamicTreeViewManager owner)
            {
                _owner = owner;
            }

           public void Stop()
            {
                _stopped = true;
            }

            public void RunExpandNodeWorker(ICollection<TreeItemViewModel> collection, TreeItemViewModel nodeObjectToExpand, Action completionCallback)
            {
                RunExpandNodeWorker(collection, nodeObjectToExpand, null, completionCallback);
            }

            public void RunExpandNodeWorker(ICollection<TreeItemViewModel> collection, Func<object, IEnumerable> expander, Action completionCallback)
            {
                RunExpandNodeWorker(collection, null, expander, completionCallback);
            }

            /// <summary>
            /// Exactly one of node or expander must be given; the node path resolves its expander
            /// from the node's type.
            /// </summary>
            private void RunExpandNodeWorker(ICollection<TreeItemViewModel> collection, TreeItemViewModel nodeObjectToExpand, Func<object, IEnumerable> expander, Action completionCallback)
            {
                if ((nodeObjectToExpand == null) && (expander == null))
                {
                    throw new ArgumentException("both nodeObjectToExpand and expander were null, one must be provided");
                }
                if ((nodeObjectToExpand != null) && (expander != null))
                {
                    throw new InvalidOperationException("RunExpandNodeWorker cannot use both nodeObjectToExpand and expander at the same time");
                }
                if (_stopped)
                {
                    return;
                }
                var worker = new BackgroundWorker();
                _bgWorkers.Add(worker);
                worker.DoWork +=
                    (dws, dwe) => dwe.Result = _owner.GetChildrenForObject(nodeObjectToExpand, expander);
                worker.RunWorkerCompleted +=
                    (rwcs, rwce) =>
                    {
                        // RunWorkerCompleted runs on the thread that started the worker, here the
                        // dispatcher, so the set and the tree are touched from one thread.
                        _bgWorkers.Remove((BackgroundWorker)rwcs);
                        if (!_stopped)
                        {
                            _owner.AddNodesToTree(nodeObjectToExpand, collection, (IEnumerable<TreeItemViewModel>)rwce.Result);
                        }
                        // The lock keeps the completion callback from using the reset event after
                        // Dispose has closed it.
                        lock (_owner._disposalLock)
                        {
                            if (_owner._isDisposed != true && !_stopped)
                            {
                                if (completionCallback != null)
                                {
                                    completionCallback();
                                }
                            }
                        }
                    };
                worker.RunWorkerAsync();
            }
        }

        private Workers _workers;
        private readonly Dispatcher _dispatcher;
        private readonly IList<TreeItemViewModel> _targetList;
        private Func<IEnumerable> _objectProvider;

        private Func<object, TreeItemViewModel> _viewModelConverter;
        private bool _stopped = true;
        private bool _hasCheckedItems;
        private readonly HashSet<Type> _expandNowTypes = new HashSet<Type>();
        private readonly IDictionary<Type, Func<object, IEnumerable>> _expanders = new Dictionary<Type, Func<object, IEnumerable>>();
        /// <summary>
        /// Starts signalled so a traversal before any Start would not block; Start resets it.
        /// </summary>
        private ManualResetEvent _rootExpansionComplete = new ManualResetEvent(true);

        private IUnityContainer Container { get; set; }

        #region IDisposable Members
        private bool _isDisposed;
        private readonly object _disposalLock = new object();
        

        public void Dispose()
        {
            // Stop runs inside the lock, so Dispose must be called on the dispatcher thread, as
            // Stop verifies access.
            lock (_disposalLock)
            {
                if (_isDisposed)
                {
                    return;
                }
                if (IsRunning)
                {
                    Stop();
                }
                _isDisposed = true;
                // Set before Close so any thread waiting in TraverseTree is released rather than
                // left blocked.
                _rootExpansionComplete.Set();
                _rootExpansionComplete.Close();
                _rootExpansionComplete = null;
            }
        }
        private void CheckDisposed() 
        {
            lock (_disposalLock)
            {
                if (_isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
        }
        #endregion
    }
}
