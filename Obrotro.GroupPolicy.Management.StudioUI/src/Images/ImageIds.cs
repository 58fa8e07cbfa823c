/*
 * Lists image identifiers, some tagged with an EmbeddedResourceAttribute that names an icon file.
 * Only Search and PoliciesCreatePolicyIcon set values, at 0 and 1, and the rest count on by one.
 * The numeric values therefore match CommandNames member for member from 1 to 28, and Information,
 * the last member, is 29. Members without the attribute name no icon file.
 */
using Obrotro.Console.Common.IconConverter;

namespace Obrotro.GroupPolicy.Management.StudioUI.Images
{
    /// <summary>
    /// ImageID is an enumeration which contains the Ids of all the images that are used in
    /// Transformer.
    /// </summary>
    public enum ImageIds
    {
        [EmbeddedResourceAttribute("000_Search_Combo_Vista.ico")]
        Search =0,

        #region Policies subpane

        [EmbeddedResourceAttribute("000_Add_Combo_All.ico")]
        PoliciesCreatePolicyIcon = 1,

        [EmbeddedResourceAttribute("005_DeletePolicy_Combo_Vista.ico")]
        PoliciesDeletePolicyIcon,

        [EmbeddedResourceAttribute("000_EditPolicy_Combo_Vista.ico")]
        PoliciesUpdatePolicyIcon,

        [EmbeddedResourceAttribute("000_Moveup_Combo_All.ico")]
        PoliciesHigherPriorityIcon,

        [EmbeddedResourceAttribute("000_MoveDown_Combo_All.ico")]
        PoliciesLowerPriorityIcon,

        [EmbeddedResourceAttribute("005_EnablePolicy_Combo_Vista.ico")]
        PoliciesEnablePolicyIcon,

        [EmbeddedResourceAttribute("005_DisablePolicy_Combo_Vista.ico")]
        PoliciesDisablePolicyIcon,

        [EmbeddedResourceAttribute("000_SaveAsTemplate_Combo_All.ico")]
        PoliciesSaveAsTemplateIcon,

        #endregion
        #region Compare subpane
        /// <summary>
        /// CompareCreatePolicy and CompareExportTemplate carry no attribute but still take 9 and
        /// 10, as in CommandNames. Removing them would move CompareEditColumnsIcon off 11.
        /// </summary>
        CompareCreatePolicy,
        CompareExportTemplate,

        [EmbeddedResourceAttribute("000_SelectObject_Combo_All.ico")]
        CompareEditColumnsIcon,

        CompareShowSettings,
        CompareShowCommon,
        #endregion
        #region Templates subpane
        TemplatesImportTemplate,

        /// <summary>
        /// This file is shared with TemplatesCreateTemplateIcon; two members may name the same
        /// resource.
        /// </summary>
        [EmbeddedResourceAttribute("005_CreateNewPolicy_Combo_Vista.ico")]
        TemplatesCreatePolicyIcon,

        [EmbeddedResourceAttribute("005_CreateNewPolicy_Combo_Vista.ico")]
        TemplatesCreateTemplateIcon,

        /// <summary>
        /// The same file also backs PoliciesUpdatePolicyIcon.
        /// </summary>
        [EmbeddedResourceAttribute("000_EditPolicy_Combo_Vista.ico")]
        TemplatesUpdateTemplateIcon,

        [EmbeddedResourceAttribute("000_ExportArrow_Combo_All.ico")]
        TemplatesExportTemplateIcon,

        [EmbeddedResourceAttribute("000_Abort_Combo_All.ico")]
        TemplatesDeleteTemplateIcon,
        #endregion

        #region Settings subpane
        SettingsSelectSetting,
        SettingsRemoveSetting,
        SettingsUpdateSetting,

        #endregion
        #region Filters subpane
        FiltersAssignFilter,
        FiltersRemoveFilter,
        FiltersUpdateFilter,

        #endregion
        #region Modeling subpane
        /// <summary>
        /// ModelingLaunchWizardIcon is 26, matching ModelingLaunchWizard, and ModelingViewReport
        /// and ModelingDeleteReport follow at 27 and 28.
        /// </summary>
        [EmbeddedResourceAttribute("000_ModelingWizard_h32bit_16.ico")]
        ModelingLaunchWizardIcon,

        ModelingViewReport,
        ModelingDeleteReport,
        #endregion

        /// <summary>
        /// Information comes after the modeling members at 29 and has no counterpart in
        /// CommandNames.
        /// </summary>
        [EmbeddedResourceAttribute("000_Info_Combo_Vista.ico")]
        Information

    }
}
