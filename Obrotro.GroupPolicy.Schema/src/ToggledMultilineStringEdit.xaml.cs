/*
 * Hosts a multiline string editor: the constructor loads the XAML layout, binds the given view
 * model as DataContext, then gives that model a back-reference to this control.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for ToggledMultilineStringEdit.xaml
    /// </summary>
    public partial class ToggledMultilineStringEdit : UserControl
    {
        public ToggledMultilineStringEdit(ToggledMultilineStringViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext=viewModel;
            viewModel.View = this;
        }
    }
}
