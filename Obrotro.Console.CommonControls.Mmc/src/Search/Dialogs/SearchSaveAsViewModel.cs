using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.Dialogs
{
    /// <summary>
    /// Represents the viewmodel for the SearchSaveAsView
    /// </summary>
    public class SearchSaveAsViewModel : WindowBaseViewModel
    {
        private readonly IList<AdvancedSearchModel> _existingSavedSearches;
        private readonly SimpleCommand _okCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchSaveAsViewModel" /> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="currentSavedSearchName">Name of the currently loaded saved search.</param>
        /// <param name="existingSavedSearches">The existing saved searches.</param>
        public SearchSaveAsViewModel(IUnityContainer container, string currentSavedSearchName, IList<AdvancedSearchModel> existingSavedSearches)
            : base(container, ControlResources.WindowTitle_SearchSaveAsView)
        {
            _okCommand = NewSimpleCommand(OkCommandHandler);
            // OK starts disabled. The name-change handler is registered only after the initial
            // name is assigned, so a name passed in does not enable OK on its own.
            _okCommand.CanExecute = false;
            OkCommand = _okCommand;

            SavedSearchName = currentSavedSearchName;
            _existingSavedSearches = existingSavedSearches;

            RegisterOnPropertyChangedHandler(() => SavedSearchName, OkCommandEnabled);
        }

        /// <summary>
        /// Gets the ok command.
        /// </summary>
        /// <value>The ok command.</value>
        public System.Windows.Input.ICommand OkCommand { get; private set; }

        private void OkCommandEnabled()
        {
            // The name is trimmed before the check, so a name of only spaces, or null, keeps OK
            // disabled.
            _okCommand.CanExecute = SavedSearchName.NullSafeTrim().Length != 0;
        }

        private void OkCommandHandler()
        {
            // The name is trimmed before the duplicate check, so " Foo " matches an existing
            // "Foo". string.Equals is ordinal and case-sensitive, so "foo" does not match "Foo".
            SavedSearchName = SavedSearchName.NullSafeTrim();
            if (
                _existingSavedSearches.Any(savedSearch => string.Equals(savedSearch.SearchName, SavedSearchName)) &&
                !ShowQuestionMessage(ControlResources.SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch(SavedSearchName)))
            {
                // If the user declines to overwrite, the dialog stays open so another name can be
                // entered.
                return;
            }
            OnRequestClose(false);
        }

        /// <summary>
        /// Gets or sets the name of the saved search.
        /// </summary>
        /// <value>The name of the saved search.</value>
        public string SavedSearchName
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }
    }
}
