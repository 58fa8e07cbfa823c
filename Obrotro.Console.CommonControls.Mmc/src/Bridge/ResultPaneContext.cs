using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    // ReSharper disable InconsistentNaming

    /// <summary>
    /// This is the actual implementation for <see cref="IResultPaneContext"/>.
    /// </summary>
    internal sealed class ResultPaneContext : ViewModelBase, IResultPaneContext
    {
        private readonly MainFormView _formView;
        /// <summary>
        /// Set once in OnShutdown and never cleared; from then on UpdateCommands does nothing.
        /// </summary>
        private bool _shutdown;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultPaneContext"/> class.
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="formView">The OS-specific form view.</param>
        internal ResultPaneContext(IUnityContainer container, MainFormView formView)
            : base(container)
        {
            _formView = formView;
            // Gives each view its own tag at construction, so ViewId differs per view unless the
            // caller already set a tag or clears it later.
            if (formView.SharedTag == null) // If shared tag is not set, use a random new guid.
                formView.SharedTag = Guid.NewGuid();

            // Maps each IsShown change notification to Shown or Hidden. Which one fires depends on
            // the value when the handler runs.
            RegisterOnPropertyChangedHandler(() => IsShown, () =>
                {
                    if (IsShown)
                        OnShown();
                    else
                        OnHidden();
                });
        }

        #region Private helpers

        /// <summary>
        /// Returns the active MMC image manager.
        /// </summary>
        private IMmcImageManager MmcImageManager
        {
            get { return Container.Resolve<IMmcImageManager>(); }
        }

        #endregion

        #region IResultPaneContext Members

        /// <summary>
        /// The node view model associated with the current selected node, if any.
        /// </summary>
        public NodeViewModelBase NodeViewModel
        {
            // Null when no scope node is selected or when the scope node is not a NodeBase.
            get { return (_formView.ScopeNode as NodeBase)?.ViewModel; }
        }

        /// <summary>
        /// Updates the result pane commands.
        /// </summary>
        /// <param name="getActionCommands">Provides the commands for the default actions on the action panel.</param>
        /// <param name="generateSelectionCommandGroups">Generates the command groups to display in the selection actions panel when items in the result pane are selected.</param>
        public void UpdateCommands(IEnumerable<MmcCommandViewModel> getActionCommands, IEnumerable<ResultPaneSelectionCommandGroup> generateSelectionCommandGroups)
        {
            // After shutdown the form view's panes are no longer touched, even if view models keep
            // pushing commands.
            if (_shutdown)
                return;

            // Both sequences are enumerated during this call, so lazy queries passed in run now.
            SetActionCommands(getActionCommands);
            SetSelectionCommands(generateSelectionCommandGroups);
        }

        /// <summary>
        /// Indicates whether the view is currently shown or hidden.
        /// </summary>
        public bool IsShown
        {
            [DebuggerStepThrough]
            get { return PropertyBag.GetAuto<bool>(); }
            internal set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Indicates whether the console is shutting down or proceeding normally.
        /// </summary>
        public bool IsShuttingDown
        {
            [DebuggerStepThrough]
            get { return PropertyBag.GetAuto<bool>(); }
            internal set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Selects the specified scope node.
        /// </summary>
        /// <param name="nodeViewModel">The scope node view model to select.</param>
        public void SelectScopeNode(NodeViewModelBase nodeViewModel)
        {
            // A view model not yet attached to a scope node is ignored rather than treated as an
            // error.
            if (nodeViewModel == null)
                throw new ArgumentNullException(nameof(nodeViewModel));

            var node = nodeViewModel.Node;
            if (node != null)
                _formView.SelectScopeNode(node);
        }

        /// <summary>
        /// Gets the parent window for modal UI.
        /// </summary>
        public IntPtr ParentWindow
        {
            // Flag 2 is GA_ROOT, the top-level window that contains the result pane control.
            // Reading Control.Handle creates the handle if it does not exist yet.
            get { return UnsafeNativeMethods.GetAncestor(new HandleRef(this, _formView.Control.Handle), 2); }
        }

        /// <summary>
        /// Shows the current context menu at the specified point.
        /// </summary>
        /// <param name="xCoordinate">The x-coordinate.</param>
        /// <param name="yCoordinate">The y-coordinate.</param>
        /// <param name="onResultItem">Indicates whether to show a context menu on the result item or the selection data.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "y")]
        public void ShowContextMenu(double xCoordinate, double yCoordinate, bool onResultItem)
        {
            // Casting truncates toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
            _formView.ShowContextMenu(new Point((int)xCoordinate, (int)yCoordinate), onResultItem);
        }

        /// <summary>
        /// Expands the specified node in the scope tree.
        /// </summary>
        public void ExpandScopeNode(NodeViewModelBase node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            // Same rule as SelectScopeNode: a view model without a scope node is skipped.
            if (node.Node == null)
                return;

            // Found by name at run time among public and non-public instance methods. When
            // nothing matches, expansion is skipped without error.
            var internalMethod = typeof(FormView).GetMethod("ExpandScopeNode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(ScopeNode) }, null);
            if (internalMethod == null)
                return;

            // Exceptions thrown by the target method arrive wrapped in TargetInvocationException.
            internalMethod.Invoke(_formView, new object[] { node.Node });
        }

        /// <summary>
        /// Raised when the result pane initializes.
        /// </summary>
        /// <remarks>
        /// Controls bound to view models in the result pane should handle this event and initialize their
        /// data contexts.  Upon entry, the UI context is not associated with a synchronization context,
        /// so it's ok to set the data context directly on the object.
        /// </remarks>
        public event EventHandler<AsyncActionEventArgs> Initialized;

        /// <summary>
        /// Raised when the result pane shuts down.
        /// </summary>
        /// <remarks>
        /// Controls bound to view models in the result pane should handle this event and reset
        /// their data contexts to null.  Upon entry, the UI context is not associated with a
        /// synchronization context, so it's ok to perform the operation directly on the
        /// object but at this point the view is already shut down so it would be a good time
        /// to perform any final cleanup.  The MMC won't complete shutdown until all handlers
        /// have returned.
        /// </remarks>
        public event EventHandler<SyncActionEventArgs> Shutdown;

        /// <summary>
        /// Raised when the result pane is shown.
        /// </summary>
        /// <remarks>
        /// Bindings will display automatically but this event can be used to turn on
        /// other updates implemented exlusively programmatically instead of through binding.
        /// </remarks>
        public event EventHandler Shown;

        /// <summary>
        /// Raised when the result pane is hidden.
        /// </summary>
        /// <remarks>
        /// Bindings will hide automatically but this event can be used to turn off
        /// other updates implemented exlusively programmatically instead of through binding.
        /// </remarks>
        public event EventHandler Hidden;

        /// <summary>
        /// The shared tag of the view, or Guid.Empty if none has been set.
        /// </summary>
        public Guid ViewId
        {
            get { return _formView.SharedTag == null ? Guid.Empty : (Guid)_formView.SharedTag; }
        }

        #endregion

        #region Internal helpers

        internal void OnInitialize(AsyncActionContext context)
        {
            // Copying the delegate first keeps a handler that unsubscribes concurrently from
            // leaving a null delegate to invoke.
            var initializedEvent = Initialized;
            if (initializedEvent != null)
                initializedEvent(this, new AsyncActionEventArgs(context));
        }

        internal void OnShutdown(SyncActionContext context)
        {
            // Set before handlers run, so UpdateCommands calls made from a Shutdown handler are
            // already ignored.
            _shutdown = true;

            var shutdownEvent = Shutdown;
            if (shutdownEvent != null)
                shutdownEvent(this, new SyncActionEventArgs(context));
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Sets the selection commands to the result pane.
        /// </summary>
        /// <param name="selectionCommandGroups">The groups of commands to add to the selection actions panel.</param>
        private void SetSelectionCommands(IEnumerable<ResultPaneSelectionCommandGroup> selectionCommandGroups)
        {
            SelectionData selectionData = _formView.SelectionData;
            // Every exit reaches EndUpdates in the finally block, including the early return for
            // no groups and any exception.
            selectionData.BeginUpdates();
            try
            {
                var renderedActionGroups = new List<ActionGroup>();
                foreach (ResultPaneSelectionCommandGroup nextCommandGroup in selectionCommandGroups)
                {
                    string actionGroupDisplayName = string.IsNullOrEmpty(nextCommandGroup.DisplayName) ? "NO DISPLAY NAME" : nextCommandGroup.DisplayName;
                    string actionGroupDescription = string.IsNullOrEmpty(nextCommandGroup.Description) ? "NO DESCRIPTION" : nextCommandGroup.Description;
                    var actionGroup = new ActionGroup(actionGroupDisplayName, actionGroupDescription)
                    {
                        RenderAsRegion = true // Slightly shifts over the actions of this command group.
                    };
                    // CanExecute(null) is sampled only here. A command that becomes executable
                    // later appears only after the next UpdateCommands call.
                    foreach (MmcCommandViewModel nextCommand in nextCommandGroup.Commands.Where(x => x.Command.CanExecute(null)))
                    {
                        ActionBase nextAction = GetAction(nextCommand, MmcImageManager);
                        actionGroup.Items.Add(nextAction);
                    }
                    if (actionGroup.Items.Count > 0) // Add only if there is at least one action in the command group.
                        renderedActionGroups.Add(actionGroup);
                }
                // Clearing waits until all groups are built, so an exception while building leaves
                // the previous selection actions in place.
                selectionData.Clear();
                selectionData.ActionsPaneItems.Clear();
                // With no executable commands the selection data stays cleared and Update is not
                // called.
                if (renderedActionGroups.Count == 0)
                    return;
                // A single group is flattened: its actions go straight into the pane under the
                // group's name, without the region wrapper.
                if (renderedActionGroups.Count == 1)
                {
                    ActionGroup renderedActionGroup = renderedActionGroups.Single();
                    selectionData.DisplayName = renderedActionGroup.DisplayName;
                    foreach (SyncAction syncAction in renderedActionGroup.Items) // The Items could wind up being Action or ActionGroup sub-types.
                        selectionData.ActionsPaneItems.Add(syncAction);
                }
                else
                {
                    // Two or more groups keep their regions under one shared localized title.
                    selectionData.DisplayName = Resources.ResultPaneContext_SetSelectionCommands_Selection;
                    foreach (ActionGroup nextActionGroup in renderedActionGroups)
                        selectionData.ActionsPaneItems.Add(nextActionGroup);
                }
                // Reuses the existing SharedData rather than supplying new shared data.
                selectionData.Update(null, false, null, selectionData.SharedData);
            }
            finally
            {
                selectionData.EndUpdates();
            }
        }

        /// <summary>
        /// Sets the action commands to the result pane.
        /// </summary>
        private void SetActionCommands(IEnumerable<MmcCommandViewModel> commands)
        {
            // We cannot simply keep clearing the custom actions and inserting them again every time this method is called because it
            // will result in flickering.  Instead, we make only minor updates to the action items as needed.

            List<MmcCommandViewModel> renderedCommands = commands.Where(x => x.Command.CanExecute(null)).ToList();
            // Reference equality, matching the ReferenceEquals check below. Two view models that
            // compare equal but are distinct instances count as separate actions.
            var commandSet = new HashSet<MmcCommandViewModel>(renderedCommands, new ObjectReferenceEqualityComparer<MmcCommandViewModel>());
            var actionsPaneItems = _formView.ActionsPaneItems;

            // Remove all actions that are not in the command set.
            for (int i = actionsPaneItems.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps RemoveAt from shifting items not yet visited.
                var item = actionsPaneItems[i];
                // Every tagged item must hold an MmcCommandViewModel; any other tag type makes
                // this cast throw.
                if (item == null || !commandSet.Contains((MmcCommandViewModel)item.Tag)) // May be a separator item (these don't have a tag).
                    actionsPaneItems.RemoveAt(i);
            }

            // Technically the actions that are in the command set are in the right order now
            // but we are not guaranteed that they were removed in a matching order.
            // Thus, we have to ensure the order by inserting the actions as appropriate.

            int insertIndex = 0;
            // A new action is built for every command on each call, but it is inserted only where
            // the slot does not already hold that command. Example: pane [A, C], rendered [A, B,
            // C]. Slot 0 matches A, B is inserted at slot 1, and C, now at slot 2, matches, giving
            // [A, B, C] with one insert.
            foreach (ActionBase action in renderedCommands.Select(x => GetAction(x, MmcImageManager)))
            {
                // Past the end of the pane the slot counts as empty, so the action is appended.
                var item = insertIndex >= actionsPaneItems.Count ? null : actionsPaneItems[insertIndex];
                if (item == null || !ReferenceEquals(action.Tag, item.Tag))
                    actionsPaneItems.Insert(insertIndex, action);

                // Advances after both a match and an insert, since either way the slot now holds
                // this command.
                insertIndex += 1;
            }
        }

        /// <summary>
        /// This method is called when the view is shown.
        /// </summary>
        private void OnShown()
        {
            var shownEvent = Shown;
            if (shownEvent != null)
                shownEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// This method is called when the view is hidden.
        /// </summary>
        private void OnHidden()
        {
            var hiddenEvent = Hidden;
            if (hiddenEvent != null)
                hiddenEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// This helper method returns an action from a view model.
        /// </summary>
        private static ActionBase GetAction(MmcCommandViewModel command, IMmcImageManager imageManager)
        {
            // The view model goes in Tag because SetActionCommands matches existing items by
            // comparing tags by reference.
            var action = new SyncAction(command.DisplayName, command.Description ?? string.Empty) { Tag = command };
            // ImageId wins over the icon key, and the icon path needs both key and image. With
            // neither, ImageIndex keeps its default.
            if (command.ImageId != null)
                action.ImageIndex = imageManager.GetActionImageIndex(command.ImageId);
            else if (command.IconImageKey != null && command.IconImage != null)
                action.ImageIndex = imageManager.GetImageFromKey(command.IconImageKey, command.IconImage);
            // Executes with a null parameter, the same argument used for the CanExecute filter.
            // CanExecute is not checked again when the action is triggered.
            action.Triggered += delegate(object sender, Microsoft.ManagementConsole.SyncActionEventArgs e)
            {
                var vm = (MmcCommandViewModel)e.Action.Tag;
                vm.Command.Execute(null);
            };
            return action;
        }

        #endregion
    }

    /// <summary>
    /// Contains a group of commands to be rendered in the selection actions panel of the MMC UI.
    /// </summary>
    public sealed class ResultPaneSelectionCommandGroup : ModelBase
    {
        private readonly MmcCommandViewModel[] _commands;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultPaneSelectionCommandGroup"/> class.
        /// </summary>
        /// <param name="commands">The commands to be grouped together.</param>
        public ResultPaneSelectionCommandGroup(IEnumerable<MmcCommandViewModel> commands)
        {
            IsVisible = true; // Default to visible.
            // Snapshots the commands once, so later changes to the source sequence do not reach
            // Commands. A null sequence throws ArgumentNullException.
            _commands = commands.ToArray();
        }

        /// <summary>
        /// The display name.
        /// </summary>
        public string DisplayName
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The description.
        /// </summary>
        public string Description
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Whether this command group is visible.
        /// </summary>
        public bool IsVisible
        {
            get { return PropertyBag.GetAuto<bool>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The commands.
        /// </summary>
        public IEnumerable<MmcCommandViewModel> Commands
        {
            get { return _commands; }
        }
    }

    // ReSharper restore InconsistentNaming
}
