// Plain stand-in for the MMC host API (Microsoft.ManagementConsole, MMC 3.0): the scope node, form
// view, selection data, actions pane and status types, with only the members the MMC bridge
// controls call. The console itself (scope tree, result pane, actions pane, task status) is not
// here: the objects keep what the snap-in puts in them, and the calls that would ask the console
// to act on its own windows do nothing. The snap-in base, its settings attribute and its installer
// are here for examples/MmcSnapIn to compile: the installer registers nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// A node in the console's scope tree.
    /// </summary>
    public class ScopeNode
    {
        public ScopeNode()
        {
            Children = new ScopeNodeCollection();
            ViewDescriptions = new ViewDescriptionCollection();
        }

        public string DisplayName { get; set; }

        public int ImageIndex { get; set; }

        public int SelectedImageIndex { get; set; }

        public ScopeNodeCollection Children { get; private set; }

        public ViewDescriptionCollection ViewDescriptions { get; private set; }

        public StandardVerbs EnabledStandardVerbs { get; set; }

        /// <summary>
        /// Called by the console when the user refreshes the node.
        /// </summary>
        protected virtual void OnRefresh(AsyncStatus status)
        {
        }
    }

    public class ScopeNodeCollection
    {
        private readonly List<ScopeNode> _nodes = new List<ScopeNode>();

        public int Count
        {
            get { return _nodes.Count; }
        }

        public ScopeNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public void Insert(int index, ScopeNode node)
        {
            _nodes.Insert(index, node);
        }

        public void RemoveAt(int index)
        {
            _nodes.RemoveAt(index);
        }
    }

    [Flags]
    public enum StandardVerbs
    {
        None = 0,
        Refresh = 0x40,
    }

    public abstract class ViewDescription
    {
        public string DisplayName { get; set; }

        public Type ViewType { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// Describes a result view made of a <see cref="FormView"/> and the Windows Forms control it shows.
    /// </summary>
    public class FormViewDescription : ViewDescription
    {
        public Type ControlType { get; set; }
    }

    /// <summary>
    /// Describes a result view that shows only a message.
    /// </summary>
    public class MessageViewDescription : ViewDescription
    {
        public string BodyText { get; set; }
    }

    /// <summary>
    /// The result views a node offers; DefaultIndex is the one shown first.
    /// </summary>
    public class ViewDescriptionCollection
    {
        private readonly List<ViewDescription> _descriptions = new List<ViewDescription>();

        public int DefaultIndex { get; set; }

        public void Add(ViewDescription description)
        {
            _descriptions.Add(description);
        }
    }

    /// <summary>
    /// Base of the result views the console creates from a view description.
    /// </summary>
    public abstract class View
    {
        protected View()
        {
            SelectionData = new SelectionData();
            ActionsPaneItems = new ActionsPaneItemCollection();
        }

        public ScopeNode ScopeNode { get; internal set; }

        public object ViewDescriptionTag { get; internal set; }

        public SelectionData SelectionData { get; private set; }

        public ActionsPaneItemCollection ActionsPaneItems { get; private set; }

        /// <summary>
        /// A value the views of one console share.
        /// </summary>
        public object SharedTag { get; set; }

        /// <summary>
        /// Asks the console to select the node in its scope tree.
        /// </summary>
        public void SelectScopeNode(ScopeNode scopeNode)
        {
            if (scopeNode == null)
                throw new ArgumentNullException("scopeNode");
        }

        /// <summary>
        /// Asks the console to show the context menu of the view or of its selection.
        /// </summary>
        public void ShowContextMenu(Point point, bool onResultItem)
        {
        }

        protected virtual void OnInitialize(AsyncStatus status)
        {
        }

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        protected virtual void OnShutdown(SyncStatus status)
        {
        }

        /// <summary>
        /// Returns the data of a clipboard format that was added as needing a callback; none by default.
        /// </summary>
        protected virtual byte[] OnGetSharedData(object selectionObject, WritableSharedDataItem item, SyncStatus status)
        {
            return null;
        }
    }

    /// <summary>
    /// A result view that shows a Windows Forms control (one that implements <see cref="IFormViewControl"/>).
    /// </summary>
    public class FormView : View
    {
        public Control Control { get; internal set; }
    }

    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }

    /// <summary>
    /// What is selected in a view: its name, clipboard formats and the actions for it.
    /// </summary>
    public class SelectionData
    {
        private int _updateLevel;

        public SelectionData()
        {
            SharedData = new SharedData();
            ActionsPaneItems = new ActionsPaneItemCollection();
        }

        public string DisplayName { get; set; }

        public SharedData SharedData { get; private set; }

        public ActionsPaneItemCollection ActionsPaneItems { get; private set; }

        public void BeginUpdates()
        {
            _updateLevel++;
        }

        public void EndUpdates()
        {
            if (_updateLevel == 0)
                throw new InvalidOperationException("EndUpdates without BeginUpdates");
            _updateLevel--;
        }

        public void Clear()
        {
            DisplayName = null;
            SharedData = new SharedData();
        }

        public void SetAllowedClipboardFormatIdsForPaste(string[] clipboardFormatIds)
        {
            if (clipboardFormatIds == null)
                throw new ArgumentNullException("clipboardFormatIds");
        }

        /// <summary>
        /// Sets the selection: the selected object, whether several items are selected, the node
        /// types of the selection and its shared data.
        /// </summary>
        public void Update(object selectionObject, bool multiSelection, Guid[] nodeTypes, SharedData sharedData)
        {
            SharedData = sharedData ?? new SharedData();
        }
    }

    /// <summary>
    /// The clipboard formats a selection offers.
    /// </summary>
    public class SharedData
    {
        private readonly List<SharedDataItem> _items = new List<SharedDataItem>();

        public void Add(SharedDataItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            Remove(item.ClipboardFormatId);
            _items.Add(item);
        }

        public void Remove(string clipboardFormatId)
        {
            _items.RemoveAll(x => x.ClipboardFormatId == clipboardFormatId);
        }
    }

    public class SharedDataItem
    {
        public SharedDataItem(string clipboardFormatId)
        {
            ClipboardFormatId = clipboardFormatId;
        }

        public string ClipboardFormatId { get; private set; }
    }

    /// <summary>
    /// A clipboard format the snap-in supplies, either now (SetData) or when asked (requiresCallback).
    /// </summary>
    public class WritableSharedDataItem : SharedDataItem
    {
        public WritableSharedDataItem(string clipboardFormatId, bool requiresCallback)
            : base(clipboardFormatId)
        {
        }

        public void SetData(byte[] data)
        {
        }
    }

    public abstract class ActionsPaneItem
    {
        public object Tag { get; set; }
    }

    public class ActionsPaneItemCollection : IEnumerable
    {
        private readonly List<ActionsPaneItem> _items = new List<ActionsPaneItem>();

        public int Count
        {
            get { return _items.Count; }
        }

        public ActionsPaneItem this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(ActionsPaneItem item)
        {
            _items.Add(item);
        }

        public void Insert(int index, ActionsPaneItem item)
        {
            _items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public abstract class ActionBase : ActionsPaneItem
    {
        protected ActionBase(string displayName, string description)
        {
            DisplayName = displayName;
            Description = description;
        }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public int ImageIndex { get; set; }
    }

    /// <summary>
    /// An action the console runs on its own thread; Triggered is raised when the user picks it.
    /// </summary>
    public class SyncAction : ActionBase
    {
        public SyncAction(string displayName, string description)
            : base(displayName, description)
        {
        }

        public event EventHandler<SyncActionEventArgs> Triggered;
    }

    public class SyncActionEventArgs : EventArgs
    {
        public SyncActionEventArgs(ActionBase action)
        {
            Action = action;
        }

        public ActionBase Action { get; private set; }
    }

    /// <summary>
    /// A named group of actions.
    /// </summary>
    public class ActionGroup : ActionsPaneItem
    {
        public ActionGroup(string displayName, string description)
        {
            DisplayName = displayName;
            Description = description;
            Items = new ActionsPaneItemCollection();
        }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Whether the group is shown as an indented region rather than as a submenu.
        /// </summary>
        public bool RenderAsRegion { get; set; }

        public ActionsPaneItemCollection Items { get; private set; }
    }

    /// <summary>
    /// The status of an operation the console runs in the background; the console shows its
    /// progress and completion text.
    /// </summary>
    public class AsyncStatus
    {
        public string Title { get; set; }

        public void ReportProgress(int workProcessed, int totalWork, string statusText)
        {
        }

        public void Complete(string completionText, bool success)
        {
        }

        /// <summary>
        /// The operation stays open after the callback returns, until Complete is called.
        /// </summary>
        public void EnableManualCompletion()
        {
        }
    }

    /// <summary>
    /// The status of an operation the console waits for. Without a console nobody cancels it.
    /// </summary>
    public class SyncStatus
    {
        public string Title { get; set; }

        public bool CanCancel { get; set; }

        public bool IsCancelSignaled { get; private set; }

        public void ReportProgress(int workProcessed, int totalWork, string statusText)
        {
        }

        public void Complete(string completionText, bool success)
        {
        }
    }
}

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// Base of a snap-in; the console shows RootNode as the top of its scope tree.
    /// </summary>
    public class SnapIn
    {
        public ScopeNode RootNode { get; set; }
    }

    /// <summary>
    /// The snap-in's registration: its id and the name the console lists it under.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string snapInGuid)
        {
            SnapInGuid = snapInGuid;
        }

        public string SnapInGuid { get; private set; }

        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Registers the snap-ins of an assembly with the console when run by InstallUtil; here the
    /// Installer base, which does nothing.
    /// </summary>
    public class SnapInInstaller : Installer
    {
    }
}

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>
    /// The console window, for showing dialogs over it.
    /// </summary>
    public class Console
    {
        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog();
        }

        public DialogResult ShowDialog(CommonDialog dialog)
        {
            return dialog.ShowDialog();
        }
    }
}
