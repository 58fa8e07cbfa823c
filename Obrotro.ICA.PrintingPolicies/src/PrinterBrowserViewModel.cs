/*
 * Builds a tree of network printer resources on a background thread through the Windows network
 * enumeration API, publishes it through Nodes, and records the name of a share selected in the
 * tree. Nothing is enumerated until StartBackgroundWorker is called, and until the work completes
 * Nodes is an empty list. DoWork builds the complete tree off the UI thread. RunWorkerCompleted
 * then assigns it, which raises the change notification. If the enumeration throws, Nodes keeps
 * its previous value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using Obrotro.ICA.PrintingPolicies.Properties;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Browses the network for shared printers in the background and keeps the share the user
    /// selects in the tree.
    /// </summary>
    public class PrinterBrowserViewModel : INotifyPropertyChanged
    {
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        private IList<Node> _nodes = new List<Node>();
        private string _selectedPrinter;

        public PrinterBrowserViewModel()
        {
            _worker.DoWork += (s, e) =>
            {
                // The root stands for the whole network, and passing a null container makes
                // AddChildren start at the top of the network.
                var root = new Node { DisplayName = Strings.EntireNetworkLabel, Type = NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_ROOT, IsExpanded = true };
                AddChildren(root, null);
                e.Result = new List<Node> { root };
            };
            _worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error == null)
                {
                    // Nodes is replaced only on success. The cast is needed because Result is
                    // typed as object.
                    Nodes = (IList<Node>)e.Result;
                }
            };
        }

        public IList<Node> Nodes
        {
            get { return _nodes; }
            private set
            {
                _nodes = value;
                OnPropertyChanged("Nodes");
            }
        }

        /// <summary>
        /// The UNC path of the selected printer share; null while no share is selected.
        /// </summary>
        public string SelectedPrinter
        {
            get { return _selectedPrinter; }
            private set
            {
                _selectedPrinter = value;
                OnPropertyChanged("SelectedPrinter");
            }
        }

        public void StartBackgroundWorker()
        {
            // RunWorkerAsync throws while the worker is busy, so a second call during an
            // enumeration is ignored. A call after completion rebuilds the tree from scratch.
            if (!_worker.IsBusy)
            {
                _worker.RunWorkerAsync();
            }
        }

        public void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var node = e.NewValue as Node;
            // Only share-type nodes count as a printer. Selecting the root, a domain or a server
            // sets the value back to null.
            SelectedPrinter = node != null && node.Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE ? node.Name : null;
        }

        /// <summary>
        /// Adds the printer shares and containers below the given resource (the whole network when
        /// null), descending into each container.
        /// </summary>
        private static void AddChildren(Node parent, NativeMethods.NETRESOURCE container)
        {
            IntPtr handle;
            // A nonzero result means the enumeration could not be opened, so the parent simply
            // keeps no children.
            if (NativeMethods.WNetOpenEnum(NativeMethods.RESOURCE_GLOBALNET, NativeMethods.RESOURCETYPE_PRINT, 0, container, out handle) != 0)
            {
                return;
            }

            // One buffer is reused for every batch that this enumeration returns.
            int bufferSize = 16384;
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
            try
            {
                while (true)
                {
                    // A count of -1 asks for as many entries as fit. The size is reset on each
                    // pass because the call can overwrite it.
                    int count = -1;
                    int size = bufferSize;
                    // Any nonzero result ends the loop, whether the list is finished or the call
                    // failed.
                    if (NativeMethods.WNetEnumResource(handle, ref count, buffer, ref size) != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < count; i++)
                    {
                        var resource = new NativeMethods.NETRESOURCE();
                        // Entries sit back to back at the start of the buffer, so entry i begins i
                        // times the structure size in. Their string fields are marshaled into
                        // managed strings before the next batch overwrites the buffer.
                        Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * Marshal.SizeOf(typeof(NativeMethods.NETRESOURCE))), resource);
                        var node = new Node
                        {
                            Name = resource.lpRemoteName,
                            DisplayName = resource.lpRemoteName ?? resource.lpProvider,
                            Type = resource.dwDisplayType
                        };
                        parent.Children.Add(node);
                        // Containers are descended depth-first, and each level opens its own
                        // handle and buffer.
                        if ((resource.dwUsage & NativeMethods.RESOURCEUSAGE_CONTAINER) != 0)
                        {
                            AddChildren(node, resource);
                        }
                    }
                }
            }
            finally
            {
                // The buffer is freed and the handle closed even when the recursion throws.
                Marshal.FreeHGlobal(buffer);
                NativeMethods.WNetCloseEnum(handle);
            }
        }

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
