/*
 * Shows a WPF window with a tree of network nodes bound to a view model, and defines the node type
 * that the tree binds to. The constructor sets the view model as the data context and sends tree
 * selection changes straight to it. Loading the window starts the view model's background worker.
 * Each Node holds its children, display text, a resource display type and selection and expansion
 * flags, and maps its type to an image path.
 */
namespace Obrotro.ICA.PrintingPolicies {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    

        /// <summary>
        /// Interaction logic for PrinterBrowser.xaml
        /// </summary>
        public partial class PrinterBrowser : Window
    {
        /// <summary>
        /// Set only in the constructor, so Window_Loaded can rely on it being non-null.
        /// </summary>
        PrinterBrowserViewModel _viewModel;

            public PrinterBrowser(PrinterBrowserViewModel viewModel)
            {

                InitializeComponent();
                this.DataContext = _viewModel = viewModel;
                // The handler belongs to the view model, so selection changes reach it without
                // going through the window.
                this.treeView.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(viewModel.TreeView_SelectedItemChanged);
            }

            private void Window_Loaded(object sender, RoutedEventArgs e)
            {
                // Runs on Loaded rather than in the constructor, so the background work starts
                // only once the window's content exists.
                _viewModel.StartBackgroundWorker();
            }

            protected override void OnSourceInitialized(EventArgs e)
            {
                // Needed as we are using SizeToContent="WidthAndHeight"
                base.OnSourceInitialized(e);

                // When Windows places the window, a negative position such as Left = -40 is
                // clamped to 0, so the top-left corner does not start at negative coordinates.
                if (this.WindowStartupLocation != WindowStartupLocation.Manual)
                {

                    if (Left < 0) { Left = 0; }
                    if (Top < 0) { Top = 0; }
                }
            }

    }

    /// <summary>
    /// Node to populate the TreeView.
    /// </summary>
    public class Node
    {
        public Node()
        {

        }

        List<Node> _children = new List<Node>();

        /// <summary>
        /// The setter casts, so assigning an IList that is not a List&lt;Node&gt; throws
        /// InvalidCastException.
        /// </summary>
        public IList<Node> Children { get { return _children; } set { _children = (List<Node>)value; } }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public NativeMethods.RESOURCE_DISPLAYTYPE Type { get; set; }
        public bool IsSelected { get; set; }
        public bool IsExpanded { get; set; }
        /// <summary>
        /// Any Type outside the five checked here returns an empty string, so that node gets no
        /// image path.
        /// </summary>
        public string ImageSource {
            get
            {
                if (Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_ROOT)
                {
                    return "Images\\NetworkRoot.png.tmp";
                }
                else if (Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE)
                {
                    return "Images\\PrinterShare.png.tmp";
                }
                else if (Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_DOMAIN)
                {
                    return "Images\\Domain.png.tmp";
                }
                else if (Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SERVER)
                {
                    return "Images\\Server.PNG.tmp";
                }
                else if (Type == NativeMethods.RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_NETWORK)
                {
                    return "Images\\Network.PNG.tmp";
                }
                else
                    return string.Empty;
            }
        }
    }
}
