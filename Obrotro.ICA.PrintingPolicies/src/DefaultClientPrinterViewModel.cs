/*
 * Wraps a DefaultClientPrinter and exposes its value as formatted summary text. Any change the
 * data object reports is re-announced as a change of FormattedValue.
 */
using System.ComponentModel;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Shows the default client printer setting as its summary text.
    /// </summary>
    public class DefaultClientPrinterViewModel : INotifyPropertyChanged
    {
        private readonly DefaultClientPrinter _dataObject;

        public DefaultClientPrinterViewModel(DefaultClientPrinter dataObject)
        {
            _dataObject = dataObject;
            // Every property change of the data object, whatever its name, raises FormattedValue.
            _dataObject.PropertyChanged += (s, e) => OnPropertyChanged("FormattedValue");
        }

        public string FormattedValue
        {
            // Formatted again on each read, with no cached copy that could go stale.
            get { return DefaultClientPrinter.FormatValue(_dataObject.Value); }
        }

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
