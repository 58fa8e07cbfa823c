/*
 * Base view model for a tree node with tri-state checkboxes, Parent links kept in step with its
 * Children collection, and a handshake for loading children. Check state flows both ways: checking
 * a node through its property pushes the value down to enabled descendants, then every ancestor
 * recomputes true, false or null (mixed) from its children. A node counts as enabled only if it is
 * enabled and, when it has a checkbox, that checkbox is enabled; disabled children are left out in
 * both directions. StartExpanding and FinishExpanding bracket a load, and another thread can block
 * in WaitForExpandComplete until FinishExpanding or disposal.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
#region

using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Properties;
using Obrotro.Console.CommonControls.TreeViewSupport;
using Microsoft.Practices.Unity;

#endregion

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    using System.Diagnostics;

    public abstract class TreeItemViewModel : ViewModelBase, IDisposable
    {
        #region members

        /// <summary>
        /// Starts unsignalled and is set by FinishExpanding or Dispose; nothing here resets it, so
        /// once it is set every later WaitForExpandComplete returns at once.
        /// </summary>
        private readonly ManualResetEvent _expansionCompleteEvent;
        private bool _disposed;

        #endregion

        #region events

        /// <summary>
        /// IsExpandedChanged is raised on every change of IsExpanded, Expanded only when the value
        /// becomes true.
        /// </summary>
        public event EventHandler IsExpandedChanged;
        public event EventHandler Expanded;

        #endregion

        #region constructors

        protected TreeItemViewModel(IUnityContainer container, TreeViewItemStyle itemStyle,bool safeForNonDispatcherThread) : base(container, safeForNonDispatcherThread)
        {
            _expansionCompleteEvent = new ManualResetEvent(false);

            Children = new ObservableCollection<TreeItemViewModel>();
            // Subscribed before any child exists, so ChildrenCollectionChanged sets Parent on
            // every child that is added.
            Children.CollectionChanged += ChildrenCollectionChanged;

            // With checkbox behaviour the command toggles: true becomes false, false becomes true,
            // and null becomes false because !null is null, not true. Any other behaviour only
            // ever sets IsChecked to true.
            RegisterOnPropertyChangedHandler(() => CheckBehavior, () =>
                ChangeCheckBoxCommand = Equals(CheckBehavior, CheckBehaviorType.CheckBox)
                    ? new SimpleCommand(() => IsChecked = !IsChecked == true ? true : false)
                    : new SimpleCommand(() => IsChecked = true));

            // Initial sync; the HasCheckBox handler below keeps CheckBoxEnabled in step with later
            // changes.
            CheckBoxEnabled = HasCheckBox;


            RegisterOnPropertyChangedHandler(() => IsExpanded, () =>
            {
                FireEvent(IsExpandedChanged);

                if (IsExpanded)
                    FireEvent(Expanded);
            });

            // Runs on attach and detach. With inheritance on, the node becomes checked only if its
            // parent is exactly true, so an undetermined parent gives false, and detaching (Parent
            // null) unchecks it. With inheritance off, the new ancestors recompute from their
            // children instead.
            RegisterOnPropertyChangedHandler(() => Parent, () =>
                                                           {
                                                               if (InheritParentCheckedStateOnAdd)
                                                                   SetIsChecked(Parent != null && Parent.IsChecked == true ? true : false);
                                                               else
                                                                   UpdateParent();
                                                           });

            RegisterOnPropertyChangedHandler(() => HasCheckBox, () => CheckBoxEnabled = HasCheckBox);

            // CheckBoxVisibility has no stored value and is computed from HasCheckBox, which is
            // why it is tied to that property here.
            LinkDependentProperty<bool, Visibility>(() => HasCheckBox, () => CheckBoxVisibility);

            // The order matters: first the node's own state, then its enabled subtree, then its
            // ancestors, so each ancestor reads children that are already updated.
            IsCheckedChangedViaProperty += (s, e) =>
                                           {
                                               SetIsChecked(IsChecked);
                                               SetChildrenChecked(this, IsChecked);
                                               UpdateParentChecked();
                                           };

            // Expands every ancestor so that a selected node is not hidden inside a collapsed
            // branch.
            Selected += (s, e) => ExpandParents();

            // IsEnabled and CheckBoxEnabled both feed NodeEnabled, so a change to either makes the
            // ancestors recompute.
            IsEnabledChanged += (s, e) => UpdateParent();

            RegisterOnPropertyChangedHandler(() => CheckBoxEnabled, UpdateParent);

            InheritParentCheckedStateOnAdd = true;
            ExpanderVisibility = Visibility.Visible;
            CheckBehavior = CheckBehaviorType.CheckBox; // default, derived class should override

            ItemStyle = itemStyle;
        }

        protected TreeItemViewModel(IUnityContainer container, TreeViewItemStyle itemStyle) : this(container, itemStyle,false)
        {
        }

        protected TreeItemViewModel(IUnityContainer container) : this(container, TreeViewItemStyle.Normal)
        {
        }

        #endregion

        #region event handler

        private void ChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Keeps each child's Parent matching its membership; setting Parent fires the Parent
            // handler, which syncs check state.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (TreeItemViewModel item in e.NewItems)
                    {
                        item.Parent = this;
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (TreeItemViewModel item in e.OldItems)
                    {
                        item.Parent = null;
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    foreach (TreeItemViewModel item in e.NewItems)
                    {
                        item.Parent = this;
                    }
                    foreach (TreeItemViewModel item in e.OldItems)
                    {
                        item.Parent = null;
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // ObservableCollection.Clear raises Reset without OldItems, in which case
                    // nothing is detached here.
                    if (e.OldItems == null)
                        break;
                    foreach (TreeItemViewModel item in e.OldItems)
                    {
                        item.Parent = null;
                    }
                    break;

                default:
                    throw new InvalidOperationException("CollectionChanged action not reqinsed");
                // A move keeps the same items in the same collection, so no Parent changes.
                case NotifyCollectionChangedAction.Move:
                    break;
            }
        }
        #endregion

        #region public properties

        public bool IsExpanded
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => IsExpanded); }
            set { PropertyBag.Set(() => IsExpanded, value); }
        }

        public bool IsExpanding
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => IsExpanding); }
            private set { PropertyBag.Set(() => IsExpanding, value); }
        }

        public CheckBehaviorType CheckBehavior
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => CheckBehavior); }
            set { PropertyBag.Set(() => CheckBehavior, value); }
        }

        public Visibility CheckBoxVisibility
        {
            get { return HasCheckBox ? Visibility.Visible :  Visibility.Collapsed; }
        }

        public bool CheckBoxEnabled
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => CheckBoxEnabled); }
            set { PropertyBag.Set(() => CheckBoxEnabled, value); }
        }

        public bool HasCheckBox
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => HasCheckBox); }
            set { PropertyBag.Set(() => HasCheckBox, value); }
        }

        public ICommand ChangeCheckBoxCommand { get; private set; }

        public TreeItemViewModel Parent
        {
            [DebuggerStepThrough]
            get { return PropertyBag.Get(() => Parent); }
            internal set { PropertyBag.Set(() => Parent, value); }
        }

        public ObservableCollection<TreeItemViewModel> Children { get; private set; }
        public Visibility ExpanderVisibility { get; protected set; }

        public TreeViewItemStyle ItemStyle { get; private set; }

        #endregion

        #region private properties

        private bool InheritParentCheckedStateOnAdd { get; set; }
        /// <summary>
        /// Example: with HasCheckBox false this is just IsEnabled; with HasCheckBox true and
        /// CheckBoxEnabled false it is false even when IsEnabled is true.
        /// </summary>
        private bool NodeEnabled { get { return IsEnabled && (!HasCheckBox || CheckBoxEnabled); } }

        #endregion

        #region private functions

        private static void SetChildrenChecked(TreeItemViewModel parent, bool? value)
        {
            // A disabled child is skipped together with its whole subtree, not only the child
            // itself.
            foreach (TreeItemViewModel child in parent.Children.Where(child => child.NodeEnabled))
            {
                child.SetIsChecked(value);
                SetChildrenChecked(child, value);
            }
        }

        private void UpdateParent()
        {
            UpdateParentEnabled();
            UpdateParentChecked();
        }

        private void UpdateParentChecked()
        {
            // Walks from the direct parent up to the root, so each level reads children already
            // updated in the step before.
            for (TreeItemViewModel parent = Parent; parent != null; parent = parent.Parent)
            {
                bool allEnabledItemsChecked = !parent.Children.Any(c => c.NodeEnabled && c.IsChecked != true);
                bool noEnabledItemCheckedOrUndetermined = !parent.Children.Any(c => c.NodeEnabled && c.IsChecked != false);

                bool allNodesDisabled = parent.Children.AnyAndAll(c => c.NodeEnabled == false);

                // Example: enabled children true and false give null; a true child next to a
                // disabled false child gives true, because the disabled one is ignored; enabled
                // children that are all false give false.
                parent.SetIsChecked(allNodesDisabled
                                        ? false
                                        : allEnabledItemsChecked
                                            ? true
                                            : noEnabledItemCheckedOrUndetermined
                                                ? false
                                                : (bool?)null);
            }
        }

        private void UpdateParentEnabled()
        {
            for (TreeItemViewModel parent = Parent; parent != null; parent = parent.Parent)
            {
                
                // A parent's checkbox stays enabled while at least one of its children counts as
                // enabled.
                parent.CheckBoxEnabled = parent.Children.Any(c => c.NodeEnabled);
            }
        }

        private void ExpandParents()
        {
            for (TreeItemViewModel parent = Parent; parent != null; parent = parent.Parent)
            {
                
                parent.IsExpanded = true;
            }
        }
        #endregion
        
        internal bool HasPlaceholder
        {
            // True only when there is exactly one child and it is an ExpandingPlaceholder; a
            // placeholder among other children does not count.
            get { return Children.Count == 1 && Children[0] is ExpandingPlaceholder; }
        }
        
        /// <summary>
        /// IsExpanding has a private setter, so these two methods are the only way to change it.
        /// </summary>
        public void StartExpanding()
        {
            CheckDisposed();

            IsExpanding = true;
        }

        public void FinishExpanding()
        {
            CheckDisposed();

            IsExpanding = false;

            _expansionCompleteEvent.Set();
        }

        /// <summary>
        /// Blocks the calling thread with no timeout, so it must not run on the thread that will
        /// call FinishExpanding.
        /// </summary>
        public void WaitForExpandComplete()
        {
            CheckDisposed();

            _expansionCompleteEvent.WaitOne();
        }




        protected void AddChildWithoutInheritingParentState(TreeItemViewModel child)
        {
            // Throws unless it is called on the dispatcher thread that owns this object.
            Dispatcher.VerifyAccess();

            // With the flag off, the Parent handler recomputes the ancestors instead of
            // overwriting the child's own check state. If Add throws, the flag stays false.
            child.InheritParentCheckedStateOnAdd = false;
            Children.Add(child);
            child.InheritParentCheckedStateOnAdd = true;
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Setting the event before closing it releases any thread blocked in
                    // WaitForExpandComplete.
                    _expansionCompleteEvent.Set();
                    _expansionCompleteEvent.Close();
                }

                _disposed = true;
            }

            // Base disposal runs on every call, including repeated ones.
            base.Dispose(disposing);
        }

        #endregion
    }
}
