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
using PolilatesView = Obrotro.GroupPolicy.Management.StudioUI.Properties.PolilatesView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolilate.ViewModels
{
    public class Summary : PageBaseViewModel
    {
        private readonly StartPage _startPage;

        public Summary(IUnityContainer container)
            : base(container)
        {
            // Resolves the same StartPage instance, so both pages edit one PolilateData.
            _startPage = container.Resolve<StartPage>(StartPage.StartPageId);
            CurrentPolilate = _startPage.CurrentPolilate;


            SettingsModel = new SettingsView(Container, showFilter: false, updatable: false)
            {
                ShowSelected = true,
                IsExpandable = false,
            };

            UpdateDisabledStateOfNextButton();

            // A name change updates the Next button and the name error together.
            RegisterOnPropertyChangedHandler(() => CurrentPolilate.DisplayName, UpdateDisabledStateOfNextButton);
            RegisterPropertyErrorHandler(() => CurrentPolilate.DisplayName, NameErrors);
        }

        private void UpdateDisabledStateOfNextButton()
        {
            // Only an empty name disables Next. A whitespace-only name is reported by NameErrors.
            IsNextEnabled = !string.IsNullOrEmpty(CurrentPolilate.DisplayName);
        }

        public override string DisplayName { get { return NewPolilateWizard.SummaryPageTitle; } }

        public PolilateData CurrentPolilate
        {
            get { return PropertyBag.Get(() => CurrentPolilate); }
            set { PropertyBag.Set(() => CurrentPolilate, value); }
        }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

        public override void LoadPageData()
        {
            // The summary lists only configured settings.
            var settings = CurrentPolilate.Settings.Where(s => s.IsConfigured)
                .Select(s => new SettingData(Container, s));

            // CTX129980
            // Explicitly not initializing the TemplateSetting property of the Polilate
            // as it would shuffle the order of the configured settings.
            // The template name is a MMC (terminal instance) thing anyway and
            // therefore there are no benefits in doing so.
            SettingsModel.InitializeSettings(settings, CurrentPolilate.DisplayName);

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
            if (string.IsNullOrEmpty(CurrentPolilate.DisplayName) ||
                string.IsNullOrEmpty(CurrentPolilate.DisplayName.Trim()))
                return PolilatesView.ErrorNoPolilateName;

            // The message lists the invalid characters without control characters, so it stays
            // readable.
            if (CurrentPolilate.DisplayName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                return PolilatesView.ErrorInvalidCharacters(
                    new string(Path.GetInvalidFileNameChars().Where(c => !char.IsControl(c)).ToArray()));

            // Keeping the template's current name is allowed, so editing without renaming passes.
            // Otherwise any existing template name, ignoring case, is rejected.
            if (!string.Equals(CurrentPolilate.GpfData.LocalizedName, CurrentPolilate.DisplayName, StringComparison.OrdinalIgnoreCase)
            && UsedTemplateNames().Contains(CurrentPolilate.DisplayName, StringComparer.OrdinalIgnoreCase))
                return PolilatesView.ErrorDupName(CurrentPolilate.DisplayName);

            return null;
        }

        public List<string> UsedTemplateNames()
        {
            // Loads every template on each call, and this runs during name validation.
            TemplateScope scope = TemplateManager.LoadTemplates();

            var names = from fs in scope.Templates
                        select fs.LocalizedName;
            
            return names.ToList();
        }

        protected override void Commit()
        {
            CurrentPolilate.Commit();
            base.Commit();
        }
    }
}
