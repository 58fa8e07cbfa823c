/*
 * Wraps the UPD compression defaults data object and exposes its optimization defaults as one
 * formatted string for a WPF view to show.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    public class OptimizationDefaultsViewModel : INotifyPropertyChanged
    {
        private UPDCompressionDefaults _updCompressionDefaultsDataObject;
        private ObservableCollection<string> _updCompressionDefaultsList = new ObservableCollection<string>();
        private OptimizationDefaults.Defaults _optimizationDefaults;


        public OptimizationDefaultsViewModel(UPDCompressionDefaults updCompressionDefaultsDataObject)
        {
            _updCompressionDefaultsDataObject = updCompressionDefaultsDataObject;
            // Value is read only once, here; the property below formats this Defaults object, not
            // the data object.
            _optimizationDefaults = new OptimizationDefaults.Defaults(_updCompressionDefaultsDataObject.Value);
        }

        protected virtual void OnPropertyChanged(string name)
        {
            // The event is null when no handler is subscribed, so it is checked before it is
            // invoked.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string FormattedOptimizationDefaults
        {
            get
            {
                // The string is built anew on each read.
                return _optimizationDefaults.BuildOptimizationDefaultsViewString();
            }
        }
    }
}
