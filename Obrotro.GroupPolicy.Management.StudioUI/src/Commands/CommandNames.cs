/*
 * Enumerates the commands of the navigation pane, grouped by a prefix that names their subpane. No
 * member sets a value, so values count up from 0 in declaration order.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Commands
{
    /// <summary>
    /// Maintains the master list of commands for the navigation pane. 
    /// </summary>
    public enum CommandNames
    {

        #region Command Categories
        ViewVerbNoun,

        #endregion

        #region Policy Commands

        /// <summary>
        /// Policies members take values 1 through 8. Inserting or moving any member shifts the
        /// value of every member after it.
        /// </summary>
        PoliciesCreatePolicy,
        PoliciesDeletePolicy,
        PoliciesUpdatePolicy,
        PoliciesHigherPriority,
        PoliciesLowerPriority,
        PoliciesEnablePolicy,
        PoliciesDisablePolicy,
        PoliciesSaveAsTemplate,

        CompareCreatePolicy,
        CompareExportTemplate,
        CompareEditColumns,
        CompareShowSettings,
        CompareShowCommon,

        TemplatesImportTemplate,
        TemplatesCreatePolicy,
        TemplatesCreateTemplate,
        TemplatesUpdateTemplate,
        TemplatesExportTemplate,
        TemplatesDeleteTemplate,

        SettingsSelectSetting,
        SettingsRemoveSetting,
        SettingsUpdateSetting,

        FiltersAssignFilter,
        FiltersRemoveFilter,
        FiltersUpdateFilter,

        /// <summary>
        /// Modeling members end the list at 26 through 28.
        /// </summary>
        ModelingLaunchWizard,
        ModelingViewReport,
        ModelingDeleteReport
        #endregion

    }
}
