using System.Collections.ObjectModel;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// An item that holds a collection of settings and has a name to display.
    /// </summary>
    public interface ISettingsContainer
    {
        string DisplayName
        {
            get;
        }

        /// <summary>
        /// Get-only, so the collection is changed in place, raising CollectionChanged, rather than
        /// replaced.
        /// </summary>
        ObservableCollection<SettingData> Settings
        {
            get;
        }
    }
}
