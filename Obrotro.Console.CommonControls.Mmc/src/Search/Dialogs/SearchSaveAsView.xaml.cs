namespace Obrotro.Console.CommonControls.Mmc.Search.Dialogs
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;

    /// <summary>
    /// A view for the search 'Save as' dialog.
    /// </summary>
    [DataTemplated(typeof(SearchSaveAsViewModel))]
    public partial class SearchSaveAsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchSaveAsView"/> class.
        /// </summary>
        public SearchSaveAsView()
        {           
            // The generated InitializeComponent below loads the markup only while _contentLoaded
            // is still false. The helper receives that flag by reference.
            CommonControlsHelper.SafeInitializeComponent(ref _contentLoaded, typeof(MmcNode), this);
            InitializeComponent();
        }
    }
}
