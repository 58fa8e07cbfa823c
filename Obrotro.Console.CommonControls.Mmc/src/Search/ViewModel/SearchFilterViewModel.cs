/*
 * One row of a search filter, in which the user picks one of a fixed list of fields and the shared
 * SearchFilterModel's term is pointed at the picked field's term. The constructor makes every
 * field's condition changes and every SelectedFieldIndex change raise SearchFilterChanged. It then
 * chooses the first field, either by matching the model's existing ParameterName against the
 * fields' property names or by taking the one default field. The add and remove commands only
 * raise events, leaving the owner to change the list of rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public sealed class SearchFilterViewModel : ViewModelBase
    {
        public event EventHandler AddFilter;
        public event EventHandler RemoveFilter;
        public event EventHandler SearchFilterChanged;

        public SearchFilterModel SearchFilterModel { get; private set; }

        public SearchFilterViewModel(IUnityContainer container, ReadOnlyCollection<SearchFieldViewModel> possibleSearchFields, SearchFilterModel searchFilterModel)
            : base(container)
        {
            if (searchFilterModel == null)
            {
                throw new ArgumentNullException("searchFilterModel");
            }
            if (possibleSearchFields == null)
            {
                throw new ArgumentNullException("possibleSearchFields");
            }

            Removable = true;
            PossibleSearchFields = possibleSearchFields;
            
            // we must tell the userinterface properties have changed, otherwise we won't see the change.
            foreach (var searchField in possibleSearchFields)
            {
                // Handlers go on every possible field, not only the selected one, so editing the
                // condition of any field in the list raises SearchFilterChanged.
                searchField.SearchCondition.SearchConditionChanged += (s, e) => FireEvent(SearchFilterChanged);
            }
            // a new field is selected
            RegisterOnPropertyChangedHandler(() => SelectedFieldIndex, () =>
                {
                    FireEvent(SearchFilterChanged);
                    // The model takes the newly chosen field's own term object, which is a class
                    // instance, so later edits made through that field's condition land in the
                    // model's term.
                    SearchFilterModel.SearchFilterTerm = SelectedSearchField.SearchFilterTerm;

                    // a new search condition should be shown.
                    OnPropertyChanged(() => SelectedSearchField);
                });

            // Assigned before any field is selected below, because setting SelectedFieldIndex
            // leads to the handler above, which writes to SearchFilterModel.SearchFilterTerm.
            SearchFilterModel = searchFilterModel;

            // A term that already names a parameter is matched to its field by name; a missing
            // term or an empty or null name falls back to the default field.
            if (searchFilterModel.SearchFilterTerm != null && !string.IsNullOrEmpty(searchFilterModel.SearchFilterTerm.ParameterName))
            {
                Update(possibleSearchFields);
            }
            else
            {
                // if not set, ie in the beginning, select the field which has been marked as default field
                var defaultSearchField = possibleSearchFields.Single(o => o.SearchableField.DefaultField);
                SelectedFieldIndex = possibleSearchFields.IndexOf(defaultSearchField);
                // Leaves the model sharing the default field's term object.
                SearchFilterModel.SearchFilterTerm = defaultSearchField.SearchFilterTerm;
            }
            
            CreateCommands();
        }


        /// <summary>
        /// Walks the fields in order and stops at the first whose PropertyName equals the model's
        /// ParameterName under a culture-sensitive comparison, selecting that index and giving the
        /// field the model's term. If no name matches, this method selects nothing.
        /// </summary>
        private void Update(ReadOnlyCollection<SearchFieldViewModel> possibleSearchFields)
        {
            for (var index = 0; index < possibleSearchFields.Count; index++)
            {
                var searchFilterViewModel = possibleSearchFields[index];
                // if the filter this viewmodel is build for it the one currently beeing updated
                if (string.Equals(searchFilterViewModel.SearchableField.PropertyName, SearchFilterModel.SearchFilterTerm.ParameterName,
                    StringComparison.CurrentCulture))
                {
                    // select the field
                    SelectedFieldIndex = index;
                    searchFilterViewModel.SearchFilterTerm = SearchFilterModel.SearchFilterTerm;
                    break;
                }
            }
        }

        private void CreateCommands()
        {
            // The commands only raise events; the owner of this row reacts to add or remove.
            RemoveFilterCommand = NewSimpleCommand(() => FireEvent(RemoveFilter));
            AddFilterCommand = NewSimpleCommand(() => FireEvent(AddFilter));    
        }

        public ICommand RemoveFilterCommand { get; private set; }
        public ICommand AddFilterCommand { get; private set; }

        public ReadOnlyCollection<SearchFieldViewModel> PossibleSearchFields { get; private set; }

        public bool RemoveFilterAvailable { get { return PropertyBag.GetAuto<bool>(); } set { PropertyBag.SetAuto(value); } }
        public bool Removable { get { return PropertyBag.GetAuto<bool>(); } set { PropertyBag.SetAuto(value); } }

        public SearchFieldViewModel SelectedSearchField
        {
            get
            {
                // An out-of-range index, such as -1, yields null instead of throwing.
                if (SelectedFieldIndex < 0 || SelectedFieldIndex >= PossibleSearchFields.Count)
                {
                    return null;
                }
                return PossibleSearchFields[SelectedFieldIndex];
            }
        }

        public int SelectedFieldIndex { get { return PropertyBag.GetAuto<int>(); } set { PropertyBag.SetAuto(value); } }
    }
}
