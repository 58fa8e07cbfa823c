/*
 * Final page of the template wizard: it shows the settings configured on the template shared
 * through the StartPage instance and checks the template's DisplayName. Next is enabled by a
 * non-empty name. NameErrors, registered as the error handler for that name, rejects blank names,
 * characters invalid in file names and names already used by other stored templates. Commit saves
 * the template before the base page commit runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using SettingsView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.SettingsView;
using TemplatesView = Obrotro.GroupPolicy.Management.StudioUI.Properties.TemplatesView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels
{
    public class Summary : PageBaseViewModel
    {
        private readonly StartPage _startPage;

        public Summary(IUnityContainer container)
            : base(container)
        {
            // Resolves the same StartPage instance, so both pages edit one TemplateData.
            _startPage = container.Resolve<StartPage>(StartPage.StartPageId);
            CurrentTemplate = _startPage.CurrentTemplate;


            // A read-only view of the chosen settings: no filter, not updatable, not expandable,
            // showing the selected items.
            SettingsModel = new SettingsView(Container, showFilter: false, updatable: false)
            {
                ShowSelected = true,
                IsExpandable = false,
            };

            UpdateDisabledStateOfNextButton();

            RegisterOnPropertyChangedHandler(() => CurrentTemplate.DisplayName, UpdateDisabledStateOfNextButton);
            RegisterPropertyErrorHandler(() => CurrentTemplate.DisplayName, NameErrors);
        }

        private void UpdateDisabledStateOfNextButton()
        {
            // Only emptiness gates Next; a name made only of spaces still enables it, though
            // NameErrors reports it.
            IsNextEnabled = !string.IsNullOrEmpty(CurrentTemplate.DisplayName);
        }

        public override string DisplayName { get { return NewTemplateWizard.SummaryPageTitle; } }

        public TemplateData CurrentTemplate
        {
            get { return PropertyBag.Get(() => CurrentTemplate); }
            set { PropertyBag.Set(() => CurrentTemplate, value); }
        }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

        public override void LoadPageData()
        {
            // Only configured settings reach the summary, each wrapped in a SettingData bound to
            // this page's container.
            var settings = CurrentTemplate.Settings.Where(s => s.IsConfigured)
                .Select(s => new SettingData(Container, s));

            // CTX129980
            // Explicitly not initializing the TemplateSetting property of the Template
            // as it would shuffle the order of the configured settings.
            // The template name is a MMC (terminal instance) thing anyway and
            // therefore there are no benefits in doing so.
            SettingsModel.InitializeSettings(settings, CurrentTemplate.DisplayName);

            base.LoadPageData();
        }

        protected override UIErrorCollection ValidatePage()
        {
            var errors = new UIErrorCollection();
            EvaluateLocalErrors(errors);

            return errors;
        }

        private string NameErrors()
        {
            // The Trim check also rejects names made only of spaces, such as "   ".
            if (string.IsNullOrEmpty(CurrentTemplate.DisplayName) ||
                string.IsNullOrEmpty(CurrentTemplate.DisplayName.Trim()))
                return TemplatesView.ErrorNoTemplateName;

            // The message lists the characters invalid in file names, leaving out control
            // characters.
            if (CurrentTemplate.DisplayName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                return TemplatesView.ErrorInvalidCharacters(
                    new string(Path.GetInvalidFileNameChars().Where(c => !char.IsControl(c)).ToArray()));

            // The duplicate check is skipped when the name still matches the template's own stored
            // name ignoring case, so keeping "base" for a template stored as "Base" does not clash
            // with itself.
            if (!string.Equals(CurrentTemplate.GpfData.LocalizedName, CurrentTemplate.DisplayName, StringComparison.OrdinalIgnoreCase)
            && UsedTemplateNames().Contains(CurrentTemplate.DisplayName, StringComparer.OrdinalIgnoreCase))
                return TemplatesView.ErrorDupName(CurrentTemplate.DisplayName);

            return null;
        }

        public List<string> UsedTemplateNames()
        {
            // Loads the stored templates on each call, so each name check reads them again;
            // duplicate names are kept in the returned list.
            TemplateScope scope = TemplateManager.LoadTemplates();

            var names = from fs in scope.Templates
                        select fs.LocalizedName;
            
            return names.ToList();
        }

        protected override void Commit()
        {
            // The template commits its changes before the base page commit runs.
            CurrentTemplate.Commit();
            base.Commit();
        }
    }
}
