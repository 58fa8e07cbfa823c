/*
 * Wraps one PrinterAssignment for display in a row, turning its default printer option, filters
 * and session printers into text, and offers a command that removes the selected session printer.
 * The text properties read DataObject on every get, so the view only sees a change when
 * PropertyChanged is raised for that property. The remove command edits the assignment's own list
 * and then raises the notification for FormattedSessionPrinters.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.ICA.PrintingPolicies.Properties;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// One row of the printer assignments editor: the assignment's filters, default printer and
    /// session printers as text.
    /// </summary>
    public class PrinterAssignmentsItemViewModel : INotifyPropertyChanged
    {
        private RelayCommand _removeSessionPrinterCommand;

        public PrinterAssignmentsItemViewModel(PrinterAssignment dataObject)
        {
            DataObject = dataObject;
        }

        public PrinterAssignment DataObject { get; private set; }

        public string DefaultClientPrinter
        {
            get
            {
                // SpecificPrinter shows the stored printer name itself. Any other value, including
                // one not listed here, shows the not-set text.
                switch (DataObject.DefaultPrinterOption)
                {
                    case DefaultPrinterOption.ClientDefault:
                        return Strings.PrinterAssignmentsDefaultPrinterClientMainPrinter;
                    case DefaultPrinterOption.DoNotAdjust:
                        return Strings.PrinterAssignmentsDefaultPrinterDoNotAdjust;
                    case DefaultPrinterOption.SpecificPrinter:
                        return DataObject.SpecificDefaultPrinter;
                    default:
                        return Strings.PrinterAssignmentsDefaultPrinterNotSet;
                }
            }
        }

        public string FormattedFilters
        {
            // Filters are joined with "; ". For example, "A" and "B" give "A; B", and an empty
            // list gives an empty string.
            get { return string.Join("; ", DataObject.Filters.ToArray()); }
        }

        public string FormattedSessionPrinters
        {
            // Only each printer's path is shown and its settings are left out, so
            // "\\Host\Queue,copies=2" appears as "\\Host\Queue".
            get { return string.Join("; ", DataObject.SessionPrinters.Select(p => p.Path).ToArray()); }
        }

        /// <summary>
        /// The session printer selected in the row's printer list, which RemoveSessionPrinterCommand
        /// removes.
        /// </summary>
        public PrinterInfo SelectedSessionPrinter { get; set; }

        public ICommand RemoveSessionPrinterCommand
        {
            get
            {
                // The command is built once, so every binding gets the same instance.
                if (_removeSessionPrinterCommand == null)
                {
                    _removeSessionPrinterCommand = new RelayCommand(p =>
                    {
                        // The printer is removed from the assignment's own list, so the change
                        // lands directly in DataObject. Clearing the selection afterwards makes
                        // the can-execute test false until another printer is selected.
                        DataObject.SessionPrinters.Remove(SelectedSessionPrinter);
                        SelectedSessionPrinter = null;
                        // The row's printer text is recomputed from the list, so it must be
                        // re-read after the removal.
                        OnPropertyChanged("FormattedSessionPrinters");
                    }, p => SelectedSessionPrinter != null);
                }
                return _removeSessionPrinterCommand;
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
