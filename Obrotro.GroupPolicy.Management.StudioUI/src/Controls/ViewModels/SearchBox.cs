/*
 * Debounces search input: each change to SearchText restarts a one-second timer, and the search
 * state is applied only when that timer fires. UpdateSearch sets IsSearchOn from whether the text
 * is non-empty, then calls ExecuteSearch while text is present, or CancelSearch when a search has
 * just ended. AbortSearch, also bound to AbortCommand, clears the text and applies the change at
 * once. Either callback is skipped while null.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    /// <summary>
    /// This view model handles the search related commands.
    /// </summary>
    public class SearchBox : ViewModelBase
    {
        private string _searchText;

        public SearchBox(IUnityContainer container) : base(container)
        {
            AbortCommand = new RelayCommand(o => AbortSearch());
            IsSearchOn = false;
            // The timer ticks on the dispatcher of the constructing thread, so TimerCallback and
            // the owner's callbacks run there.
            SearchTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal,
                (s, e) => TimerCallback(), Dispatcher.CurrentDispatcher);
        }

        public bool HasFocus
        {
            get => PropertyBag.Get(() => HasFocus);
            set => PropertyBag.Set(() => HasFocus, value);
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;

                // Restarting resets the countdown, so a burst of keystrokes leads to one search,
                // one second after the last change.
                SearchTimer.Stop();
                SearchTimer.Start();

                OnPropertyChanged(() => SearchText);
            }
        }

        public string HintText
        {
            get => PropertyBag.Get(() => HintText);
            set => PropertyBag.Set(() => HintText, value);
        }

        public bool IsSearchOn
        {
            get => PropertyBag.Get(() => IsSearchOn);
            set => PropertyBag.Set(() => IsSearchOn, value);
        }

        public ICommand AbortCommand
        {
            get => PropertyBag.Get(() => AbortCommand);
            set => PropertyBag.Set(() => AbortCommand, value);
        }

        public void AbortSearch()
        {
            SearchTimer.Stop();

            // The setter restarts the timer, so a later tick runs UpdateSearch again; by then the
            // search is already off and nothing is called.
            SearchText = null;

            UpdateSearch();
        }

        #region EXTERNAL CALLBACKS

        /// <summary>Callback to inform that the search string has been changed.</summary>
        public Action ExecuteSearch { get; set; }
        /// <summary>Callback to inform that the search string has been cleared.</summary>
        public Action CancelSearch { get; set; }

        #endregion

        #region INTERNALS

        private DispatcherTimer SearchTimer { get; set; }

        private void TimerCallback()
        {
            // Stopping on the first tick makes the timer fire once per burst of edits.
            SearchTimer.Stop();

            UpdateSearch();
        }

        private void UpdateSearch()
        {
            // Keeping the previous state lets CancelSearch fire only when a search goes from on to
            // off, not on every tick with empty text.
            var wasSearchOn = IsSearchOn;

            IsSearchOn = !string.IsNullOrEmpty(SearchText);

            if (IsSearchOn && ExecuteSearch != null)
            {
                ExecuteSearch();
            }
            else if (wasSearchOn && CancelSearch != null)
            {
                CancelSearch();
            }
        }

        #endregion

    }
}
