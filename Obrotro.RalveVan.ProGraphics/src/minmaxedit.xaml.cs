using System.Windows;
using System.Windows.Controls;

namespace Obrotro.RalveVan.ProGraphics
{
    /// <summary>
    /// MinMaxEdit.xaml 的交互逻辑
    /// </summary>
    public partial class MinMaxEdit : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MinMaxEdit"/> class.
        /// </summary>
         public MinMaxEdit(ProGraphicsViewModel viewModel)
         {
             InitializeComponent();

             // XAML bindings resolve against the view model, so each Min or Max edit rewrites the
             // packed Value.
             this.DataContext = viewModel;
         }
    }
}
