using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// A template (template) as the views show it. New templates are created uncommitted; Commit
    /// stores them with the other custom templates. May be built off the UI thread.
    /// </summary>
    public class TemplateData : ViewModelBase, ISettingsContainer
    {
        private LazyCollectionWrapper<ObservableCollection<SettingData>, SettingData> _settings;

        /// <param name="isWizard">The wizard edits the settings; the lists only show them.</param>
        public TemplateData(IUnityContainer container, Template template, bool isWizard)
            : base(container, true)
        {
            GpfData = template;
            DisplayName = template.LocalizedName;
            Description = template.Description;

            var values = template.Settings.Select(s => new LazyLoad<SettingData>(() => new SettingData(Container, s) { IsEditable = isWizard && !template.ReadOnly }, autoLoad: false));
            _settings = LazyCollectionWrapper.Create(new ObservableCollection<SettingData>(), values);
        }

        /// <summary>
        /// A new template holding a copy of the given one's settings, under a free default name.
        /// </summary>
        public TemplateData(IUnityContainer container, TemplateData template, bool isWizard)
            : this(container, TemplateManager.Create(NewTemplateName(), template.GpfData), isWizard)
        {
        }

        /// <summary>
        /// A new template holding the settings of both sides of the policy.
        /// </summary>
        public TemplateData(IUnityContainer container, PolicyData policy)
            : this(container, TemplateManager.Create(NewTemplateName(), new FilterSetBase[] { policy.MachineData, policy.AccountData }.Where(fs => fs != null).ToArray()), true)
        {
        }

        public static IEnumerable<TemplateData> GetTemplates(IUnityContainer container, SuperScope scope, bool isWizard)
        {
            return TemplateManager.LoadTemplates().Templates.Select(t => new TemplateData(container, t, isWizard)).ToList();
        }

        public string DisplayName
        {
            get { return PropertyBag.Get(() => DisplayName); }
            set { PropertyBag.Set(() => DisplayName, value); }
        }

        public string Description
        {
            get { return PropertyBag.Get(() => Description); }
            set { PropertyBag.Set(() => Description, value); }
        }

        public ObservableCollection<SettingData> Settings
        {
            get { return _settings; }
        }

        public Template GpfData { get; private set; }

        public bool IsReadOnly
        {
            get { return GpfData.ReadOnly; }
        }

        public void Delete()
        {
            TemplateManager.Delete(GpfData);
            TemplateManager.LoadTemplates().Save();
        }

        public void Commit()
        {
            GpfData.Name = DisplayName;
            GpfData.LocalizedName = DisplayName;
            GpfData.Description = Description;
            GpfData.Commit();
            TemplateManager.LoadTemplates().Save();
        }

        private static string NewTemplateName()
        {
            var templates = TemplateManager.LoadTemplates().Templates;
            var used = templates.Select(t => t.Name).Concat(templates.Select(t => t.LocalizedName)).ToList();

            return Enumerable.Range(0, templates.Count + 1)
                             .Select(i => NewTemplateWizard.DefaultTemplateName(i))
                             .First(name => !used.Contains(name, StringComparer.OrdinalIgnoreCase));
        }
    }
}
