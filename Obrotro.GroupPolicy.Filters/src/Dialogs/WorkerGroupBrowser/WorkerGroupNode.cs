/*
 * Models one node of a worker group browse tree that is filled by the Get-XAFolder and
 * Get-XAWorkerGroup cmdlets, run against one computer in a runspace supplied by the dialog. Every
 * child copies the runspace, computer name and window handle from its parent, so the whole tree
 * shares one runspace. Children are fetched the first time ChildFolders or WorkerGroups is read
 * and are then cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Diagnostics;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters.Dialogs.WorkerGroupBrowser
{
    public sealed class WorkerGroupNode : INotifyPropertyChanged
    {
        private readonly Runspace _runspace;
        private readonly String _computerName;
        private readonly IntPtr _windowHandle;
        private Collection<WorkerGroupNode> _childFolders;
        private Collection<WorkerGroupNode> _workerGroups;
        private bool _isSelected;

        /// <summary>
        /// Creates the root node at depth 0 with the folder path "WorkerGroups", which the cmdlets
        /// receive as FolderPath to list the top level.
        /// </summary>
        public WorkerGroupNode(String computerName, Runspace runspace, IntPtr handle)
        {
            _computerName = computerName;
            _runspace = runspace;
            _windowHandle = handle;
            this.Depth = 0;
            this.Path = "WorkerGroups";
            this.Name = Strings.WorkerGroupBrowser_WorkerGroupRoot;
        }

        /// <summary>
        /// data is one cmdlet result object. isLeaf chooses which of its properties are read: true
        /// for a worker group, false for a folder.
        /// </summary>
        public WorkerGroupNode(WorkerGroupNode parent, PSObject data, bool isLeaf)
        {
            _runspace = parent._runspace;
            _computerName = parent._computerName;
            _windowHandle = parent._windowHandle;
            this.Depth = parent.Depth + 1; ;

            if (isLeaf)
            {
                // A worker group builds its path from its parent's path. For example, parent
                // "WorkerGroups/Sales" and name "East" give "WorkerGroups/Sales/East".
                this.Name = data.Properties["WorkerGroupName"].Value.ToString();
                this.Path = parent.Path + "/" + this.Name;
                this.Description = data.Properties["Description"].Value.ToString();
            }
            else
            {
                this.Path = data.Properties["FolderPath"].Value.ToString();
                // The name is the text after the last '/': "WorkerGroups/Sales" gives "Sales". If
                // there is no '/', LastIndexOf returns -1, so the whole path becomes the name.
                this.Name = Path.Substring(Path.LastIndexOf('/') + 1);
            }
        }

        private IEnumerable<WorkerGroupNode> GetChildFolders()
        {
            // The result is cached after the first call, even when the cmdlet failed or returned
            // nothing, so each node queries the server at most once.
            if (_childFolders != null)
            {
                return _childFolders;
            }

            _childFolders = new Collection<WorkerGroupNode>();

            CommandParameter path = new CommandParameter("FolderPath", this.Path);
            CommandParameter computer = new CommandParameter("ComputerName", _computerName);
            Command command = new Command("Get-XAFolder");
            command.Parameters.Add(path);
            command.Parameters.Add(computer);

            try
            {
                using (Pipeline pipeline = _runspace.CreatePipeline())
                {
                    pipeline.Commands.Add(command);
                    Collection<PSObject> results = pipeline.Invoke();

                    if ((results != null) && (results.Count > 0))
                    {
                        foreach (PSObject item in results)
                        {
                            _childFolders.Add(new WorkerGroupNode(this, item, false));
                        }
                    }
                }
            }
            catch (CmdletInvocationException ex)
            {
                // Only cmdlet invocation errors are caught here. The error is traced and shown in
                // a message box owned by the dialog, and whatever folders were added before the
                // failure are returned and stay cached.
                Trace.WriteLine(ex);

                Obrotro.Windows.CtxMessageBox messageBox = new Obrotro.Windows.CtxMessageBox();
                messageBox.Caption = Strings.Main_MessageBoxCaption;
                messageBox.Icon = Obrotro.Windows.CtxMessageBoxIcon.Error;
                messageBox.Text = ex.Message;
                messageBox.Buttons = Obrotro.Windows.CtxMessageBoxButton.OK;

                messageBox.Show(_windowHandle);
            }

            return _childFolders;
        }

        private IEnumerable<WorkerGroupNode> GetWorkerGroups()
        {
            if (_workerGroups != null)
            {
                return _workerGroups;
            }

            // The cache is assigned before the query, but errors are not caught here. They reach
            // the caller, and a later read returns the cached, possibly empty, collection without
            // running the cmdlet again.
            _workerGroups = new Collection<WorkerGroupNode>();
            CommandParameter path = new CommandParameter("FolderPath", Path);
            Command command = new Command("Get-XAWorkerGroup");
            CommandParameter computer = new CommandParameter("ComputerName", _computerName);
            command.Parameters.Add(path);
            command.Parameters.Add(computer);

            using (Pipeline pipeline = _runspace.CreatePipeline())
            {
                pipeline.Commands.Add(command);
                Collection<PSObject> results = pipeline.Invoke();

                if ((results != null) && (results.Count > 0))
                {
                    foreach (PSObject item in results)
                    {
                        _workerGroups.Add(new WorkerGroupNode(this, item, true));
                    }
                }
            }

            return _workerGroups;
        }

        public IEnumerable<WorkerGroupNode> ChildFolders
        {
            get
            {
                return this.GetChildFolders();
            }
        }

        public IEnumerable<WorkerGroupNode> WorkerGroups
        {
            get
            {
                return this.GetWorkerGroups();
            }
        }

        public String Name { get; private set; }

        public String Path { get; private set; }

        /// <summary>
        /// Depth is the parent's depth plus one. The dialog's IndentationConverter multiplies it by
        /// its Length to indent the item.
        /// </summary>
        public Int32 Depth { get; private set; }

        public String Description { get; private set; }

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

        /// <summary>
        /// The dialog sets this on the root node. It is the only property that raises
        /// PropertyChanged, because the others are fixed at construction.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelected"));
            }
        }
    }
}
