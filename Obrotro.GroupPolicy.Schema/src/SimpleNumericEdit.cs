/*
 * WPF code-behind for a numeric editor. It binds the view model as DataContext and sends typed
 * characters and pasted data to static checks on SimpleNumericViewModel. Pastes that fail those
 * checks are cancelled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.GroupPolicy.Schema
{
    public partial class SimpleNumericEdit
    {
        public SimpleNumericEdit(SimpleNumericViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var numericEdit = sender as System.Windows.Controls.TextBox;
            // The caret position goes along with the event, and the view model makes the check.
            SimpleNumericViewModel.PreviewTextInput(numericEdit.CaretIndex, e);
        }

        private void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                string text = (string) e.DataObject.GetData(typeof(string));
                if (!SimpleNumericViewModel.IsTextValid(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                // Pastes with no string form are cancelled outright, so only pasted text that
                // passes IsTextValid gets through.
                e.CancelCommand();
            }
        }
    }
}
