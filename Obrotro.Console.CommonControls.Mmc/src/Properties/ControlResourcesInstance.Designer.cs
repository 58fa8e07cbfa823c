namespace Obrotro.Console.CommonControls.Mmc.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ControlResourcesInstance {

        private static global::System.Resources.ResourceManager _resourceManager;

        private global::System.Globalization.CultureInfo _culture;
        private RawInstance _raw;

        /// <summary>
        ///   Returns the cached ResourceManagers instance used by this class.
        /// </summary>
        static ControlResourcesInstance() {
            _resourceManager = ControlResources.ResourceManager;
        }

        /// <summary>
        ///   Creates a new instance.
        /// </summary>
        public ControlResourcesInstance() {
            _raw = new RawInstance(this);
        }

        /// <summary>
        ///   Returns Advanced methods/properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        /// <summary>
        ///   Returns Advanced methods/properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        public string BaseFont => Raw.BaseFont;

        public string NodeResultPageViewModel_SelectionDisplayName_SelectedItems(int noItems) {
            return string.Format(Culture, Raw.NodeResultPageViewModel_SelectionDisplayName_SelectedItems, noItems);
        }

        public string NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal(int noItems, int totalItems) {
            return string.Format(Culture, Raw.NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal, noItems, totalItems);
        }

        public string SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems(int noItems) {
            return string.Format(Culture, Raw.SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems, noItems);
        }

        public string SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems => Raw.SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems;

        public string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details(string SelectionDisplayName) {
            return string.Format(Culture, Raw.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details, SelectionDisplayName);
        }

        public string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected => Raw.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected;

        public string DetailsInfo_NoItemsSelected_Paged(int pageSize, int totalResults) {
            return string.Format(Culture, Raw.DetailsInfo_NoItemsSelected_Paged, pageSize, totalResults);
        }

        public string Header_SearchResultsFor(string searchString) {
            return string.Format(Culture, Raw.Header_SearchResultsFor, searchString);
        }

        public string SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning => Raw.SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning;

        public string SearchSaveAsView_Label_SavedSearchName => Raw.SearchSaveAsView_Label_SavedSearchName;

        public string WindowTitle_SearchSaveAsView => Raw.WindowTitle_SearchSaveAsView;

        public string SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch => Raw.SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch;

        public string AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled => Raw.AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled;

        public string AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed(string searchName) {
            return string.Format(Culture, Raw.AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed, searchName);
        }

        public string DateOptionsLocalizationStrings_Last_Minute => Raw.DateOptionsLocalizationStrings_Last_Minute;

        public string DateOptionsLocalizationStrings_Last_5_Minutes => Raw.DateOptionsLocalizationStrings_Last_5_Minutes;

        public string DateOptionsLocalizationStrings_Last_30_Minutes => Raw.DateOptionsLocalizationStrings_Last_30_Minutes;

        public string DateOptionsLocalizationStrings_Last_Hour => Raw.DateOptionsLocalizationStrings_Last_Hour;

        public string DateOptionsLocalizationStrings_Last_12_Hours => Raw.DateOptionsLocalizationStrings_Last_12_Hours;

        public string DateOptionsLocalizationStrings_Last_24_Hours => Raw.DateOptionsLocalizationStrings_Last_24_Hours;

        public string DateOptionsLocalizationStrings_Today => Raw.DateOptionsLocalizationStrings_Today;

        public string DateOptionsLocalizationStrings_Yesterday => Raw.DateOptionsLocalizationStrings_Yesterday;

        public string DateOptionsLocalizationStrings_Last_Week => Raw.DateOptionsLocalizationStrings_Last_Week;

        public string DateOptionsLocalizationStrings_Last_Month => Raw.DateOptionsLocalizationStrings_Last_Month;

        public string SearchOperator_Contains => Raw.SearchOperator_Contains;

        public string SearchOperator_Is => Raw.SearchOperator_Is;

        public string SearchOperator_StartsWith => Raw.SearchOperator_StartsWith;

        public string SearchOperator_Endswith => Raw.SearchOperator_Endswith;

        public string SearchOperator_Any => Raw.SearchOperator_Any;

        public string SearchOperator_none => Raw.SearchOperator_none;

        public string SearchOperator_IsWithin => Raw.SearchOperator_IsWithin;

        public string SearchOperator_Is_Not => Raw.SearchOperator_Is_Not;

        public string SearchOperator_GreaterThan => Raw.SearchOperator_GreaterThan;

        public string SearchOperator_LessThan => Raw.SearchOperator_LessThan;

        public string SearchOperator_IsNotWithin => Raw.SearchOperator_IsNotWithin;

        public string SearchOperator_DoesNotContain => Raw.SearchOperator_DoesNotContain;

        public string ListViewPagerControl_PageXOfY(int currentPage, int totalPages) {
            return string.Format(Culture, Raw.ListViewPagerControl_PageXOfY, currentPage, totalPages);
        }

        public string AdvancedSearchFiltersViewStyle_Browse_Button => Raw.AdvancedSearchFiltersViewStyle_Browse_Button;

        public string AdvancedSearchFiltersViewStyle_Group_CheckBox => Raw.AdvancedSearchFiltersViewStyle_Group_CheckBox;

        public string SearchPagerButton_First => Raw.SearchPagerButton_First;

        public string SearchPagerButton_Last => Raw.SearchPagerButton_Last;

        public string SearchNodeStyle_HelpText_Search => Raw.SearchNodeStyle_HelpText_Search;

        public string SearchNodeStyle_ButtonTitle_SavedSearches => Raw.SearchNodeStyle_ButtonTitle_SavedSearches;

        public string SearchButton_Search => Raw.SearchButton_Search;

        public string SearchButton_Clear => Raw.SearchButton_Clear;

        public string SearchButton_Save => Raw.SearchButton_Save;

        public string SearchButton_SaveAs => Raw.SearchButton_SaveAs;

        public string SearchButton_Delete => Raw.SearchButton_Delete;

        public string Button_SelectAll => Raw.Button_SelectAll;

        public string AdvancedSearchFiltersViewModel_Filters_Concat(string filter1, string filter2) {
            return string.Format(Culture, Raw.AdvancedSearchFiltersViewModel_Filters_Concat, filter1, filter2);
        }

        public string RefreshMenuEntry => Raw.RefreshMenuEntry;

        /// <summary>
        ///   Class containing the raw strings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance {

            private ControlResourcesInstance _parent;

            public RawInstance(ControlResourcesInstance parent) {
                _parent = parent;
            }

            public string BaseFont => ControlResourcesInstance.ResourceManager.GetString("BaseFont", _parent.Culture);

            public string NodeResultPageViewModel_SelectionDisplayName_SelectedItems => ControlResourcesInstance.ResourceManager.GetString("NodeResultPageViewModel_SelectionDisplayName_SelectedItems", _parent.Culture);

            public string NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal => ControlResourcesInstance.ResourceManager.GetString("NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal", _parent.Culture);

            public string SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems => ControlResourcesInstance.ResourceManager.GetString("SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems", _parent.Culture);

            public string SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems => ControlResourcesInstance.ResourceManager.GetString("SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems", _parent.Culture);

            public string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details => ControlResourcesInstance.ResourceManager.GetString("ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details", _parent.Culture);

            public string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected => ControlResourcesInstance.ResourceManager.GetString("ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected", _parent.Culture);

            public string DetailsInfo_NoItemsSelected_Paged => ControlResourcesInstance.ResourceManager.GetString("DetailsInfo_NoItemsSelected_Paged", _parent.Culture);

            public string Header_SearchResultsFor => ControlResourcesInstance.ResourceManager.GetString("Header_SearchResultsFor", _parent.Culture);

            public string SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning => ControlResourcesInstance.ResourceManager.GetString("SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning", _parent.Culture);

            public string SearchSaveAsView_Label_SavedSearchName => ControlResourcesInstance.ResourceManager.GetString("SearchSaveAsView_Label_SavedSearchName", _parent.Culture);

            public string WindowTitle_SearchSaveAsView => ControlResourcesInstance.ResourceManager.GetString("WindowTitle_SearchSaveAsView", _parent.Culture);

            public string SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch => ControlResourcesInstance.ResourceManager.GetString("SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch", _parent.Culture);

            public string AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled => ControlResourcesInstance.ResourceManager.GetString("AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled", _parent.Culture);

            public string AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed => ControlResourcesInstance.ResourceManager.GetString("AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_Minute => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Minute", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_5_Minutes => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_5_Minutes", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_30_Minutes => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_30_Minutes", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_Hour => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Hour", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_12_Hours => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_12_Hours", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_24_Hours => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_24_Hours", _parent.Culture);

            public string DateOptionsLocalizationStrings_Today => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Today", _parent.Culture);

            public string DateOptionsLocalizationStrings_Yesterday => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Yesterday", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_Week => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Week", _parent.Culture);

            public string DateOptionsLocalizationStrings_Last_Month => ControlResourcesInstance.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Month", _parent.Culture);

            public string SearchOperator_Contains => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_Contains", _parent.Culture);

            public string SearchOperator_Is => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_Is", _parent.Culture);

            public string SearchOperator_StartsWith => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_StartsWith", _parent.Culture);

            public string SearchOperator_Endswith => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_Endswith", _parent.Culture);

            public string SearchOperator_Any => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_Any", _parent.Culture);

            public string SearchOperator_none => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_none", _parent.Culture);

            public string SearchOperator_IsWithin => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_IsWithin", _parent.Culture);

            public string SearchOperator_Is_Not => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_Is_Not", _parent.Culture);

            public string SearchOperator_GreaterThan => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_GreaterThan", _parent.Culture);

            public string SearchOperator_LessThan => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_LessThan", _parent.Culture);

            public string SearchOperator_IsNotWithin => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_IsNotWithin", _parent.Culture);

            public string SearchOperator_DoesNotContain => ControlResourcesInstance.ResourceManager.GetString("SearchOperator_DoesNotContain", _parent.Culture);

            public string ListViewPagerControl_PageXOfY => ControlResourcesInstance.ResourceManager.GetString("ListViewPagerControl_PageXOfY", _parent.Culture);

            public string AdvancedSearchFiltersViewStyle_Browse_Button => ControlResourcesInstance.ResourceManager.GetString("AdvancedSearchFiltersViewStyle_Browse_Button", _parent.Culture);

            public string AdvancedSearchFiltersViewStyle_Group_CheckBox => ControlResourcesInstance.ResourceManager.GetString("AdvancedSearchFiltersViewStyle_Group_CheckBox", _parent.Culture);

            public string SearchPagerButton_First => ControlResourcesInstance.ResourceManager.GetString("SearchPagerButton_First", _parent.Culture);

            public string SearchPagerButton_Last => ControlResourcesInstance.ResourceManager.GetString("SearchPagerButton_Last", _parent.Culture);

            public string SearchNodeStyle_HelpText_Search => ControlResourcesInstance.ResourceManager.GetString("SearchNodeStyle_HelpText_Search", _parent.Culture);

            public string SearchNodeStyle_ButtonTitle_SavedSearches => ControlResourcesInstance.ResourceManager.GetString("SearchNodeStyle_ButtonTitle_SavedSearches", _parent.Culture);

            public string SearchButton_Search => ControlResourcesInstance.ResourceManager.GetString("SearchButton_Search", _parent.Culture);

            public string SearchButton_Clear => ControlResourcesInstance.ResourceManager.GetString("SearchButton_Clear", _parent.Culture);

            public string SearchButton_Save => ControlResourcesInstance.ResourceManager.GetString("SearchButton_Save", _parent.Culture);

            public string SearchButton_SaveAs => ControlResourcesInstance.ResourceManager.GetString("SearchButton_SaveAs", _parent.Culture);

            public string SearchButton_Delete => ControlResourcesInstance.ResourceManager.GetString("SearchButton_Delete", _parent.Culture);

            public string Button_SelectAll => ControlResourcesInstance.ResourceManager.GetString("Button_SelectAll", _parent.Culture);

            public string AdvancedSearchFiltersViewModel_Filters_Concat => ControlResourcesInstance.ResourceManager.GetString("AdvancedSearchFiltersViewModel_Filters_Concat", _parent.Culture);

            public string RefreshMenuEntry => ControlResourcesInstance.ResourceManager.GetString("RefreshMenuEntry", _parent.Culture);
        }
    }
}
