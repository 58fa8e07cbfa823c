using System;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;



namespace Obrotro.Console.CommonControls.Mmc.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class ControlResources {
        
        private static ResourceManager _resourceManager;
        
        private static CultureInfo _culture;
        
        static ControlResources() {
            _resourceManager = new ResourceManager("Obrotro.Console.CommonControls.Mmc.Properties.ControlResources", typeof(ControlResources).Assembly);
        }
        
        private ControlResources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property
        ///   for all resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string BaseFont {
            get {
                return ControlResources.Raw.BaseFont;
            }
        }
        public static string NodeResultPageViewModel_SelectionDisplayName_SelectedItems (int noItems) {
            return string.Format(Culture, ControlResources.Raw.NodeResultPageViewModel_SelectionDisplayName_SelectedItems ,noItems);
        }

        public static string NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal (int noItems, int totalItems) {
            return string.Format(Culture, ControlResources.Raw.NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal ,noItems ,totalItems);
        }

        public static string SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems (int noItems) {
            return string.Format(Culture, ControlResources.Raw.SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems ,noItems);
        }
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems
        {
            get {
                return ControlResources.Raw.SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems;
            }
        }

        /// <summary>
        /// Binds the argument SelectionDisplayName along with the format defined in the resource field
        /// </summary>
        public static string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details (string SelectionDisplayName) {
            return string.Format(Culture, ControlResources.Raw.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details ,SelectionDisplayName);
        }
        /// <summary>
        ///   Looks up a localized string similar to No item selected.
        /// </summary>
        public static string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected
        {
            get {
                return ControlResources.Raw.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected;
            }
        }

        /// <summary>
        /// Creates displayed string with correct number of showing data and total number.
        /// </summary>
        public static string DetailsInfo_NoItemsSelected_Paged (int pageSize, int totalResults) {
            return string.Format(Culture, ControlResources.Raw.DetailsInfo_NoItemsSelected_Paged ,pageSize ,totalResults);
        }

        public static string Header_SearchResultsFor (string searchString) {
            return string.Format(Culture, ControlResources.Raw.Header_SearchResultsFor ,searchString);
        }
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete advanced search: {0}?.
        /// </summary>
        public static string SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning (string searchName) {
            return string.Format(Culture, ControlResources.Raw.SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning ,searchName);
        }
        /// <summary>
        ///   Looks up a localized string similar to Search Name.
        /// </summary>
        public static string SearchSaveAsView_Label_SavedSearchName
        {
            get {
                return ControlResources.Raw.SearchSaveAsView_Label_SavedSearchName;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Save Search As.
        /// </summary>
        public static string WindowTitle_SearchSaveAsView
        {
            get {
                return ControlResources.Raw.WindowTitle_SearchSaveAsView;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to overwrite existing advanced search: {0}?.
        /// </summary>
        public static string SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch (string searchName) {
            return string.Format(Culture, ControlResources.Raw.SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch ,searchName);
        }
        /// <summary>
        ///   Looks up a localized string similar to Untitled.
        /// </summary>
        public static string AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled
        {
            get {
                return ControlResources.Raw.AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled;
            }
        }
        /// <summary>
        /// Update AdvancedSearchFiltersViewModel.DisplayedSavedSearchName. Localized English resource " (changed)" is appended.
        /// </summary>
        public static string AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed (string searchName) {
            return string.Format(Culture, ControlResources.Raw.AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed ,searchName);
        }
        /// <summary>
        ///   Looks up a localized string similar to Last Minute.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_Minute
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_Minute;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last 5 Minute.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_5_Minutes
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_5_Minutes;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last 30 Minute.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_30_Minutes
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_30_Minutes;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last Hour.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_Hour
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_Hour;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last 12 Hour.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_12_Hours
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_12_Hours;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last 24 Hour.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_24_Hours
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_24_Hours;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Today
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Today;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Yesterday
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Yesterday;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last week.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_Week
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_Week;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Last Month.
        /// </summary>
        public static string DateOptionsLocalizationStrings_Last_Month
        {
            get {
                return ControlResources.Raw.DateOptionsLocalizationStrings_Last_Month;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Contains.
        /// </summary>
        public static string SearchOperator_Contains
        {
            get {
                return ControlResources.Raw.SearchOperator_Contains;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Is.
        /// </summary>
        public static string SearchOperator_Is
        {
            get {
                return ControlResources.Raw.SearchOperator_Is;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Starts With.
        /// </summary>
        public static string SearchOperator_StartsWith
        {
            get {
                return ControlResources.Raw.SearchOperator_StartsWith;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ends With.
        /// </summary>
        public static string SearchOperator_Endswith
        {
            get {
                return ControlResources.Raw.SearchOperator_Endswith;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Any.
        /// </summary>
        public static string SearchOperator_Any
        {
            get {
                return ControlResources.Raw.SearchOperator_Any;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string SearchOperator_none
        {
            get {
                return ControlResources.Raw.SearchOperator_none;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Is Within.
        /// </summary>
        public static string SearchOperator_IsWithin
        {
            get {
                return ControlResources.Raw.SearchOperator_IsWithin;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Is not.
        /// </summary>
        public static string SearchOperator_Is_Not
        {
            get {
                return ControlResources.Raw.SearchOperator_Is_Not;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Greater Than.
        /// </summary>
        public static string SearchOperator_GreaterThan
        {
            get {
                return ControlResources.Raw.SearchOperator_GreaterThan;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Less Than.
        /// </summary>
        public static string SearchOperator_LessThan
        {
            get {
                return ControlResources.Raw.SearchOperator_LessThan;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Is Not Within.
        /// </summary>
        public static string SearchOperator_IsNotWithin
        {
            get {
                return ControlResources.Raw.SearchOperator_IsNotWithin;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Does Not Contain.
        /// </summary>
        public static string SearchOperator_DoesNotContain
        {
            get {
                return ControlResources.Raw.SearchOperator_DoesNotContain;
            }
        }
        /// <summary>
        /// Page x of y
        /// </summary>
        public static string ListViewPagerControl_PageXOfY (int currentPage, int totalPages) {
            return string.Format(Culture, ControlResources.Raw.ListViewPagerControl_PageXOfY ,currentPage ,totalPages);
        }
        /// <summary>
        ///   Looks up a localized string similar to Browse.
        /// </summary>
        public static string AdvancedSearchFiltersViewStyle_Browse_Button
        {
            get {
                return ControlResources.Raw.AdvancedSearchFiltersViewStyle_Browse_Button;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string AdvancedSearchFiltersViewStyle_Group_CheckBox
        {
            get {
                return ControlResources.Raw.AdvancedSearchFiltersViewStyle_Group_CheckBox;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to |&lt;.
        /// </summary>
        public static string SearchPagerButton_First
        {
            get {
                return ControlResources.Raw.SearchPagerButton_First;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to &gt;|.
        /// </summary>
        public static string SearchPagerButton_Last
        {
            get {
                return ControlResources.Raw.SearchPagerButton_Last;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string SearchNodeStyle_HelpText_Search
        {
            get {
                return ControlResources.Raw.SearchNodeStyle_HelpText_Search;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Saved Searches.
        /// </summary>
        public static string SearchNodeStyle_ButtonTitle_SavedSearches
        {
            get {
                return ControlResources.Raw.SearchNodeStyle_ButtonTitle_SavedSearches;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string SearchButton_Search
        {
            get {
                return ControlResources.Raw.SearchButton_Search;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string SearchButton_Clear
        {
            get {
                return ControlResources.Raw.SearchButton_Clear;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string SearchButton_Save
        {
            get {
                return ControlResources.Raw.SearchButton_Save;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Save As..
        /// </summary>
        public static string SearchButton_SaveAs
        {
            get {
                return ControlResources.Raw.SearchButton_SaveAs;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string SearchButton_Delete
        {
            get {
                return ControlResources.Raw.SearchButton_Delete;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        public static string Button_SelectAll
        {
            get {
                return ControlResources.Raw.Button_SelectAll;
            }
        }

        /// <summary>
        /// Concat Filters for search.
        /// </summary>
        public static string AdvancedSearchFiltersViewModel_Filters_Concat (string filter1, string filter2) {
            return string.Format(Culture, ControlResources.Raw.AdvancedSearchFiltersViewModel_Filters_Concat ,filter1 ,filter2);
        }
        /// <summary>
        ///   Looks up a localized string similar to Refresh - F5.
        /// </summary>
        public static string RefreshMenuEntry
        {
            get {
                return ControlResources.Raw.RefreshMenuEntry;
            }
        }

        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [DebuggerNonUserCode()]
        public sealed class Raw {
            
            private Raw() {
            }
        
            /// <summary>
            ///   Looks up a localized string similar to .
            /// </summary>
            public static string BaseFont {
                get {
                    return ControlResources.ResourceManager.GetString("BaseFont", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0} Selected.
            /// </summary>
            public static string NodeResultPageViewModel_SelectionDisplayName_SelectedItems
            {
                get {
                    return ControlResources.ResourceManager.GetString("NodeResultPageViewModel_SelectionDisplayName_SelectedItems", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0} Selected of {1}.
            /// </summary>
            public static string NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal
            {
                get {
                    return ControlResources.ResourceManager.GetString("NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0} Selected.
            /// </summary>
            public static string SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems
            {
                get {
                    return ControlResources.ResourceManager.GetString("SelectableItemsDetailsTabViewModel_SelectionDisplayName_SelectedItems", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Details.
            /// </summary>
            public static string SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems
            {
                get {
                    return ControlResources.ResourceManager.GetString("SelectableItemsDetailsTabViewModel_SelectionDisplayName_NoSelectedItems", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0}.
            /// </summary>
            public static string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details
            {
                get {
                    return ControlResources.ResourceManager.GetString("ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to No item selected.
            /// </summary>
            public static string ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected
            {
                get {
                    return ControlResources.ResourceManager.GetString("ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0} of {1}.
            /// </summary>
            public static string DetailsInfo_NoItemsSelected_Paged
            {
                get {
                    return ControlResources.ResourceManager.GetString("DetailsInfo_NoItemsSelected_Paged", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Search Results for: {0}.
            /// </summary>
            public static string Header_SearchResultsFor
            {
                get {
                    return ControlResources.ResourceManager.GetString("Header_SearchResultsFor", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Do you really want to delete advanced search: {0}?.
            /// </summary>
            public static string SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Search Name.
            /// </summary>
            public static string SearchSaveAsView_Label_SavedSearchName
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchSaveAsView_Label_SavedSearchName", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Save Search As.
            /// </summary>
            public static string WindowTitle_SearchSaveAsView
            {
                get {
                    return ControlResources.ResourceManager.GetString("WindowTitle_SearchSaveAsView", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Do you really want to overwrite existing advanced search: {0}?.
            /// </summary>
            public static string SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchSaveAsViewModel_OkCommandHandler_OverwriteExistingSearch", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Untitled.
            /// </summary>
            public static string AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled
            {
                get {
                    return ControlResources.ResourceManager.GetString("AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0} (changed).
            /// </summary>
            public static string AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed
            {
                get {
                    return ControlResources.ResourceManager.GetString("AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last Minute.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_Minute
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Minute", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last 5 Minute.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_5_Minutes
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_5_Minutes", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last 30 Minute.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_30_Minutes
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_30_Minutes", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last Hour.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_Hour
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Hour", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last 12 Hour.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_12_Hours
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_12_Hours", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last 24 Hour.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_24_Hours
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_24_Hours", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Today.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Today
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Today", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Yesterday.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Yesterday
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Yesterday", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last week.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_Week
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Week", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Last Month.
            /// </summary>
            public static string DateOptionsLocalizationStrings_Last_Month
            {
                get {
                    return ControlResources.ResourceManager.GetString("DateOptionsLocalizationStrings_Last_Month", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Contains.
            /// </summary>
            public static string SearchOperator_Contains
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_Contains", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Is.
            /// </summary>
            public static string SearchOperator_Is
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_Is", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Starts With.
            /// </summary>
            public static string SearchOperator_StartsWith
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_StartsWith", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Ends With.
            /// </summary>
            public static string SearchOperator_Endswith
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_Endswith", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Any.
            /// </summary>
            public static string SearchOperator_Any
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_Any", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to None.
            /// </summary>
            public static string SearchOperator_none
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_none", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Is Within.
            /// </summary>
            public static string SearchOperator_IsWithin
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_IsWithin", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Is not.
            /// </summary>
            public static string SearchOperator_Is_Not
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_Is_Not", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Greater Than.
            /// </summary>
            public static string SearchOperator_GreaterThan
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_GreaterThan", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Less Than.
            /// </summary>
            public static string SearchOperator_LessThan
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_LessThan", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Is Not Within.
            /// </summary>
            public static string SearchOperator_IsNotWithin
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_IsNotWithin", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Does Not Contain.
            /// </summary>
            public static string SearchOperator_DoesNotContain
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchOperator_DoesNotContain", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Page {0} of {1}.
            /// </summary>
            public static string ListViewPagerControl_PageXOfY
            {
                get {
                    return ControlResources.ResourceManager.GetString("ListViewPagerControl_PageXOfY", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Browse.
            /// </summary>
            public static string AdvancedSearchFiltersViewStyle_Browse_Button
            {
                get {
                    return ControlResources.ResourceManager.GetString("AdvancedSearchFiltersViewStyle_Browse_Button", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Group.
            /// </summary>
            public static string AdvancedSearchFiltersViewStyle_Group_CheckBox
            {
                get {
                    return ControlResources.ResourceManager.GetString("AdvancedSearchFiltersViewStyle_Group_CheckBox", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to |&lt;.
            /// </summary>
            public static string SearchPagerButton_First
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchPagerButton_First", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to &gt;|.
            /// </summary>
            public static string SearchPagerButton_Last
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchPagerButton_Last", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Search.
            /// </summary>
            public static string SearchNodeStyle_HelpText_Search
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchNodeStyle_HelpText_Search", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Saved Searches.
            /// </summary>
            public static string SearchNodeStyle_ButtonTitle_SavedSearches
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchNodeStyle_ButtonTitle_SavedSearches", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Search.
            /// </summary>
            public static string SearchButton_Search
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchButton_Search", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Clear.
            /// </summary>
            public static string SearchButton_Clear
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchButton_Clear", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Save.
            /// </summary>
            public static string SearchButton_Save
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchButton_Save", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Save As..
            /// </summary>
            public static string SearchButton_SaveAs
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchButton_SaveAs", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Delete.
            /// </summary>
            public static string SearchButton_Delete
            {
                get {
                    return ControlResources.ResourceManager.GetString("SearchButton_Delete", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Select All.
            /// </summary>
            public static string Button_SelectAll
            {
                get {
                    return ControlResources.ResourceManager.GetString("Button_SelectAll", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to {0}, {1}.
            /// </summary>
            public static string AdvancedSearchFiltersViewModel_Filters_Concat
            {
                get {
                    return ControlResources.ResourceManager.GetString("AdvancedSearchFiltersViewModel_Filters_Concat", ControlResources.Culture);
                }
            }
            /// <summary>
            ///   Looks up a localized string similar to Refresh - F5.
            /// </summary>
            public static string RefreshMenuEntry
            {
                get {
                    return ControlResources.ResourceManager.GetString("RefreshMenuEntry", ControlResources.Culture);
                }
            }
        }
    }
}
