/*
 * Pairs one searchable field with the search condition and filter term that edit it. The
 * constructor takes the condition built from a given term, or the field's default condition when
 * no term is given. It then adopts that condition's term and stamps it with the field's property
 * name, so the term records which field it filters.
 */
using System;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchFieldViewModel : ViewModelBase
    {
        public SearchableFieldViewModel SearchableField { get; private set; }
        public SearchFilterTermModel SearchFilterTerm
        {
            get { return PropertyBag.GetAuto<SearchFilterTermModel>(); }
            set { PropertyBag.SetAuto(value); }
        }
        public SearchConditionViewModel SearchCondition { get; private set; }

        public SearchFieldViewModel(IUnityContainer container, SearchableFieldViewModel searchableField, SearchFilterTermModel searchFilterTermModel) : base(container)
        {
            if (searchableField == null)
            {
                throw new ArgumentNullException("searchableField");
            }
            SearchableField = searchableField;
            SearchCondition = searchFilterTermModel != null ? SearchableField.GetSearchCondition(searchFilterTermModel) : SearchableField.GetDefaultSearchCondition();
            SearchFilterTerm = SearchCondition.SearchFilterTerm;
            // Whatever the term held before, its ParameterName now equals this field's
            // PropertyName; SearchFilterViewModel.Update finds the field for a term by exactly
            // this match.
            SearchFilterTerm.ParameterName = SearchableField.PropertyName;
        }

        public SearchFieldViewModel(IUnityContainer container, SearchableFieldViewModel searchableField) : this(container, searchableField, null)
        {
        }
    }
}
