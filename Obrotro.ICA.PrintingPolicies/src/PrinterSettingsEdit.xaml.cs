/*
 * Code-behind for the printer settings window. It binds the window to whichever view model it is
 * given and filters typed and pasted text in the text boxes wired to these handlers through the
 * view model's integer check. It tells a PrinterSettingsViewModel when the window closes so it can
 * stop listening to its settings copy, and keeps the window's top-left corner on non-negative
 * coordinates.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Interaction logic for PrinterSettingsEdit.xaml
    /// </summary>
    public partial class PrinterSettingsEdit : Window
    {
        public PrinterSettingsEdit(PrinterSettingsViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }

        public PrinterSettingsEdit(DriverMappingViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            PrinterSettingsViewModel.PreviewTextInput(txtBox.CaretIndex, e);
        }

        private void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            // A paste is cancelled if it carries no string, or if its string is not a whole number
            // from 0 to 9999.
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!PrinterSettingsViewModel.IsTextValid(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private void PrinterSettingsEditUI_Closed(object sender, EventArgs e)
        {
            // Only this view model type is notified; any other data context gets no call.
            var viewModel = DataContext as PrinterSettingsViewModel;
            if (viewModel != null)
            {
                viewModel.Closed();
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // Only windows placed by a startup rule, not manual positions, are adjusted, and a
            // negative Left or Top becomes 0.
            if (this.WindowStartupLocation != System.Windows.WindowStartupLocation.Manual)
            {
                if (this.Left < 0)
                {
                    this.Left = 0;
                }

                if (this.Top < 0)
                {
                    this.Top = 0;
                }
            }
        }
    }
}
