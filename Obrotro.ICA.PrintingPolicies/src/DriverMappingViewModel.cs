using System.ComponentModel;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// View model of the driver mapping editor and list; no setting of this assembly holds driver
    /// mappings, so there is nothing to show yet.
    /// </summary>
    public class DriverMappingViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class DriverMappingListViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
