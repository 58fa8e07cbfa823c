using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for ToggledIntegerEdit.xaml
    /// </summary>
    public partial class ToggledIntegerEdit : UserControl
    {
        /// <summary>
        /// Binds the model as DataContext and hands it this view, so the model can reach the
        /// control it drives.
        /// </summary>
        public ToggledIntegerEdit(ToggledIntegerModel model)
        {
            this.InitializeComponent();
            this.DataContext = model;
            model.View = this;
        }

        private void ValueTextBox_PreviewTextInput(object sender, TextCompositionEventArgs args)
        {
            // Surrounding whitespace is trimmed first, so a chunk made only of spaces or with
            // padded digits passes the filter.
            string data = args.Text.Trim();
            foreach (char c in data)
            {
                //the TextBox will catch characters other than numbers, we need to filter them out
                if (!char.IsDigit(c))
                {
                    // Marking the event handled stops the TextBox from inserting any of the chunk;
                    // one non-digit rejects it all.
                    args.Handled = true;  //void the TextBox's behavior
                    break;
                }
            }
        }
    }
}
