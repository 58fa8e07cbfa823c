using System;
using System.ComponentModel;

namespace Obrotro.ICA.PrintingPolicies.ViewModel
{
    /// <summary>
    /// The search box above a list: Execute runs the search for SearchText, Cancel ends it.
    /// </summary>
    public class SearchViewModel : INotifyPropertyChanged
    {
        private string _searchText;

        public Action Execute { get; set; }

        public Action Cancel { get; set; }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
                if (string.IsNullOrEmpty(value))
                {
                    if (Cancel != null) Cancel();
                }
                else if (Execute != null)
                {
                    Execute();
                }
            }
        }

        /// <summary>
        /// Empties the search text without running Cancel; the caller resets its own filter.
        /// </summary>
        public void Clear()
        {
            _searchText = null;
            OnPropertyChanged("SearchText");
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
