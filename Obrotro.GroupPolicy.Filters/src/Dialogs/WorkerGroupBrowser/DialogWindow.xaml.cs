using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows.Interop;
using System.Windows.Data;
using System.Globalization;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters.Dialogs.WorkerGroupBrowser
{
    /// <summary>
    /// Browser dialog for browsing farm(s) for worker groups.
    /// </summary>
    public partial class DialogWindow : Window, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Snap-in loaded into the runspace; it supplies the Get-XAFolder and Get-XAWorkerGroup
        /// commands the nodes run.
        /// </summary>
        private const string CommandsName = "Obrotro.XenApp.Commands";

        private Runspace _runspace;
        private readonly IntPtr _windowHandle;

        private bool _showServerName;
        private string _remoteServer;
        private ObservableCollection<WorkerGroupNode> _treeRoot;
        private ObservableCollection<WorkerGroupNode> _selectableItemsCollection;
        private WorkerGroupNode _selectedItem;
        private bool _hasSelectedItem;

        #endregion // Private Fields

        #region Construction

        /// <summary>
        /// Initializes a new instance of the DialogWindow class.
        /// </summary>
        public DialogWindow(string farmDiscoveryServer, bool showServerName)
        {
            this.InitializeComponent();

            // We have to connect the view to this object instance
            // before we can browse the data source collections.
            // 
            this.DataContext = this;

            // Must exist before GoButton_Click runs below, since that handler clears it.
            this.SelectableItemsCollection = new ObservableCollection<WorkerGroupNode>();
            this.RemoteServer = farmDiscoveryServer;
            this.ShowServerName = showServerName;

            if (String.IsNullOrEmpty(this.RemoteServer))
            {
                // There was no preconfigured server specified for the preconfigured farm.
                // Prefill with this machine name but allow the user to modify it...
                this.ShowServerName = true;
                this.RemoteServer = Environment.MachineName;
            }

            // The runspace must be open before GoButton_Click creates the root node that queries
            // through it.
            this.InitializePowerShell();

            _windowHandle = new WindowInteropHelper(this).Handle;

            // This check runs here and again in GoButton_Click below, so a DNS lookup and a WMI
            // query each happen twice while the dialog opens.
            if (ValidateServer.IsServerXenAppCommandHost(this.RemoteServer) == null)
            {
                // The server name field does not need to be interacted with...
                //   (The Commands Host is running XenApp Commands Remoting)
                //
                this.BrowseTree.Focus();
            }
            else
            {
                // The server is not enabled for PowerShell? - ask the user to enter a server,
                // so make sure that the server name field shows...
                //
                this.ShowServerName = true;

                this.serverTextBox.Focus();
            }

            // Since the dialog is displayed after selecting the 
            // 'add' button, we should perform an automatic exploration 
            // of the server for the user.
            // 
            GoButton_Click(null, null);
        }

        /// <summary>
        /// One runspace is shared by every node of the tree and stays open until OnClosed.
        /// </summary>
        private void InitializePowerShell()
        {
            _runspace = RunspaceFactory.CreateRunspace();
            _runspace.Open();
            Command command = new Command("Add-PSSnapIn");
            command.Parameters.Add(new CommandParameter("Name", CommandsName));
            using (Pipeline pipeline = _runspace.CreatePipeline())
            {
                pipeline.Commands.Add(command);
                pipeline.Invoke();
            }
        }

        #endregion // Construction

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        #endregion // INotifyPropertyChanged Members

        #region Bound Properties

        /// <summary>
        /// Setters raise PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool ShowServerName
        {
            get
            {
                return _showServerName;
            }
            set
            {
                _showServerName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShowServerName"));
            }
        }

        public string RemoteServer
        {
            get
            {
                return _remoteServer;
            }
            set
            {
                _remoteServer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RemoteServer"));
            }
        }

        public ObservableCollection<WorkerGroupNode> TreeRoot
        {
            get
            {
                return _treeRoot;
            }
            set
            {
                _treeRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TreeRoot"));
            }
        }

        public ObservableCollection<WorkerGroupNode> SelectableItemsCollection
        {
            get
            {
                return _selectableItemsCollection;
            }
            set
            {
                _selectableItemsCollection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectableItemsCollection"));
            }
        }

        public WorkerGroupNode SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedItem"));
            }
        }

        public bool HasSelectedItem
        {
            get
            {
                return _hasSelectedItem;
            }
            set
            {
                _hasSelectedItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HasSelectedItem"));
            }
        }

        /// <summary>
        /// These labels raise no change notification, so they keep the text read when the dialog
        /// first binds.
        /// </summary>
        public string AcceptText
        {
            get
            {
                return Strings.WorkerGroupBrowser_AcceptText;
            }
        }

        public string CancelText
        {
            get
            {
                return Strings.WorkerGroupBrowser_CancelText;
            }
        }

        public string WindowTitle
        {
            get
            {
                return Strings.WorkerGroupBrowser_WindowTitle;
            }
        }

        public string HelpInformation
        {
            get
            {
                return Strings.WorkerGroupBrowser_HelpInformation;
            }
        }

        public string SelectedItemLabel
        {
            get
            {
                return Strings.WorkerGroupBrowser_SelectedItemLabel;
            }
        }

        public string ServerLabel
        {
            get
            {
                return Strings.WorkerGroupBrowser_ServerLabel;
            }
        }

        public string GoButtonText
        {
            get
            {
                return Strings.WorkerGroupBrowser_GoButtonText;
            }
        }

        public string TreeHeaderLabel
        {
            get
            {
                return Strings.WorkerGroupBrowser_TreeHeaderLabel;
            }
        }

        public string SelectableItemsLabel
        {
            get
            {
                return Strings.WorkerGroupBrowser_SelectableItemsLabel;
            }
        }

        public string GridViewNameHeader
        {
            get
            {
                return Strings.WorkerGroupBrowser_GridViewNameHeader;
            }
        }

        public string GridViewDescHeader
        {
            get
            {
                return Strings.WorkerGroupBrowser_GridViewDescHeader;
            }
        }

        #endregion // Bound Properties

        #region Event Handlers

        /// <summary>
        /// Also runs from the constructor with null arguments, which it does not use. Each run
        /// replaces TreeRoot, dropping the previous server's nodes and their cached query results.
        /// </summary>
        private void GoButton_Click(object sender, RoutedEventArgs e)
        {
            // Attempt to build the tree structure for the selected farm.
            // Note that in this initial implementation, only one farm is possible 
            // so in essence the tree is populated with one node (the 
            // specified farm) on the root of the tree.
            // 
            this.TreeRoot = new ObservableCollection<WorkerGroupNode>();
            // Emptied so worker groups from the previous server do not stay listed while the new
            // one is checked or fails.
            this.SelectableItemsCollection.Clear();

            // Read from the control rather than RemoteServer, since the TextBox binding pushes
            // edits to the property only when the box loses focus.
            string remoteServer = this.serverTextBox.Text.Trim();
            if (String.IsNullOrEmpty(remoteServer))
            {
                // The user brought the dialog UI using a preconfigured server (and left the 
                // server name edit control as is) in which case we should respect the 
                // preconfigured value...
                //
                remoteServer = this.RemoteServer;
            }

            // If we cannot use the specified server (for example if the address is invalid, 
            // or it is unreachable, or the XenApp Commands service is not running) then warn
            // and do not attempt to initialize the tree.
            // 
            string errorMessage = ValidateServer.IsServerXenAppCommandHost(remoteServer);
            // On failure the tree stays empty; only the message is shown.
            if(errorMessage != null)
            {
                Obrotro.Windows.CtxMessageBox messageBox = new Obrotro.Windows.CtxMessageBox();
                messageBox.Caption = Strings.Main_MessageBoxCaption;
                messageBox.Icon = Obrotro.Windows.CtxMessageBoxIcon.Error;
                messageBox.Text = errorMessage;
                messageBox.Buttons = Obrotro.Windows.CtxMessageBoxButton.OK;

                messageBox.Show(_windowHandle);
                return;
            }

            // Creating the node runs no query; folders and worker groups are fetched when the
            // bindings first read them.
            WorkerGroupNode root = new WorkerGroupNode(remoteServer, _runspace, _windowHandle);
            // Set before the node is added so its TreeViewItem starts selected through the TwoWay
            // binding, which raises SelectedItemChanged and lists the root's worker groups.
            root.IsSelected = true;
            this.TreeRoot.Add(root);

            // Empty the selection field - as soon as this event is being serviced
            // the user is issuing a new request to browse a specific server.
            // 
            this.SelectedItemTextBox.Clear();
        }

        /// <summary>
        /// The first read of WorkerGroups on a node runs Get-XAWorkerGroup; exceptions from it are
        /// not handled here.
        /// </summary>
        private void BrowseTree_SelectedItemChanged(object sender,
            RoutedPropertyChangedEventArgs<Object> e)
        {
            if (e.NewValue == null)
            {
                // Nothing to react to...
                return;
            }
            WorkerGroupNode selectedWorkerGroupNode = e.NewValue as WorkerGroupNode;
            if (selectedWorkerGroupNode != null)
            {
                this.SelectableItemsCollection.Clear();
                foreach (WorkerGroupNode workerGroup in selectedWorkerGroupNode.WorkerGroups)
                {
                    this.SelectableItemsCollection.Add(workerGroup);
                }
            }
        }

        private void SelectableItemsListView_SelectionChanged(object sender,
            SelectionChangedEventArgs e)
        {
            ListView selectionListView = sender as ListView;
            WorkerGroupNode node = selectionListView.SelectedItem as WorkerGroupNode;

            // HasSelectedItem enables the Accept button, so it is cleared whenever the list has no
            // WorkerGroupNode selected.
            if (node != null)
            {
                this.SelectedItem = node;
                this.HasSelectedItem = true;
            }
            else
            {
                this.SelectedItem = null;
                this.HasSelectedItem = false;
            }
        }

        private void SelectableItemsListView_MouseDoubleClick(object sender,
            MouseButtonEventArgs e)
        {
            ListView selectionListView = sender as ListView;
            WorkerGroupNode node = selectionListView.SelectedItem as WorkerGroupNode;

            // Accepts in one step, without going through the Accept button.
            if (node != null)
            {
                this.SelectedItem = node;
                this.DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// The button is enabled only while HasSelectedItem is true; the caller reads SelectedItem
        /// once DialogResult is true.
        /// </summary>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Closes the shared runspace; nodes cannot query after the window closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_runspace != null)
            {
                _runspace.Close();
            }

            base.OnClosed(e);
        }

        #endregion // Event Handlers
    }

    /// <summary>
    /// Class that provides generic extension methods for use 
    /// with the TreeViewItem class.
    /// </summary>
    public static class TreeViewItemExtensions
    {
        /// <summary>
        /// Gets the depth of the specified TreeViewItem.
        /// </summary>
        /// <param name="item">The TreeViewItem to get the depth of.</param>
        /// <returns>The depth of the specified TreeViewItem.</returns>
        public static int GetDepth(this TreeViewItem item)
        {
            // Items not bound to a WorkerGroupNode count as depth 0.
            WorkerGroupNode workerGroupNode = item.DataContext as WorkerGroupNode;
            if (workerGroupNode != null)
            {
                return workerGroupNode.Depth;
            }

            return 0;
        }
    }

    /// <summary>
    /// Converter class that can provide an indentation value
    /// for a given element. Takes a given element's depth into 
    /// account when determining the indentation value.
    /// </summary>
    [ValueConversion(typeof(TreeViewItem), typeof(Thickness))]
    public sealed class IndentationConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets the length of the indentation.
        /// </summary>
        public double Length { get; set; }

        #region IValueConverter Members

        /// <summary>
        /// Left margin is Length times depth, e.g. Length 19 at depth 2 gives 38; anything but a
        /// TreeViewItem gets no indent.
        /// </summary>
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;
            if (item == null)
            {
                return new Thickness(0);
            }
            int depth = item.GetDepth();
            return new Thickness(this.Length * depth, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion // IValueConverter Members
    }

}
