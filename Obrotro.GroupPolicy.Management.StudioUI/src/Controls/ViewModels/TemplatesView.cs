/*
 * Backs the templates pane. It holds the template scope loaded at construction, splits its
 * templates into a read-only list and an editable list sorted by display name, and tracks the
 * selected template, which it also passes to an embedded SettingsView. The command properties stay
 * null until InitializeCommands builds them, together with the proxy maps that UpdateSelection
 * hands to MainTabsPane. ReloadTemplates refreshes the scope in a background task under the pane's
 * RefreshSyncRoot lock. Its completion callback rebuilds both lists and selects the first
 * read-only template. Commands that change templates call ReloadTemplates once their wizard or
 * dialog reports success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.Console.Common;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Gui.ViewModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels;
using Microsoft.Practices.Unity;
using TemplatesViewProperties = Obrotro.GroupPolicy.Management.StudioUI.Properties.TemplatesView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    public class TemplatesView : ViewModelBase
    {
        /// <summary>
        /// Proxy map passed to the pane when no named template is selected. It holds only the
        /// import command, under "CommonCommands".
        /// </summary>
        private IDictionary<string, object> _commonProxies;
        /// <summary>
        /// Proxy map used when a template with a display name is selected. It holds the same common
        /// commands plus the five selection commands under "SelectCommands".
        /// </summary>
        private IDictionary<string, object> _selectProxies;

        /// <summary>
        /// ReloadTemplates refreshes this scope and reads its Templates while holding the pane's
        /// lock.
        /// </summary>
        private readonly TemplateScope _templateScope;

        /// <summary>
        /// Resolved once from the container. It supplies the visibility flags that every command's
        /// CanExecute checks, the policies view model, and the target of UpdateSelection.
        /// </summary>
        private readonly MainTabsPane _mainTabsPane;

        public TemplatesView(IUnityContainer container, bool isWizard) : base(container)
        {
            _mainTabsPane = Container.Resolve<MainTabsPane>();
            
            // Loaded once here; ReloadTemplates refreshes this same scope instead of loading it
            // again.
            _templateScope = TemplateManager.LoadTemplates();

            ObrotroTemplates = new ObservableCollection<TemplateData>();
            IsWizardMode = isWizard;
            // Named bool registration in the container. Of the commands here, only
            // CreatePolicyCommand checks it.
            HasWritePrivileges = Container.Resolve<bool>("HasPolicyWritePrivilege");

            SettingsModel = new SettingsView(container, false, false) { ShowSelected = true };
            // IsFirstTimeExperience keeps no value of its own. Its getter forwards the pane's
            // property, which this call ties it to.
            LinkDependentProperty(() => MainTabsPane.IsFirstTimeExperience, () => IsFirstTimeExperience);
        }

        public bool IsWizardMode
        {
            get { return PropertyBag.Get(() => IsWizardMode); }
            private set { PropertyBag.Set(() => IsWizardMode, value); }
        }

        public bool HasWritePrivileges
        {
            get { return PropertyBag.Get(() => HasWritePrivileges); }
            private set { PropertyBag.Set(() => HasWritePrivileges, value); }
        }

        public TemplateData CurrentTemplate
        {
            get { return PropertyBag.Get(() => CurrentTemplate); }
            set
            {
                // Cleared first so that CurrentTemplate reads null while SettingsModel takes the
                // new value. Only then is the real value stored and the action pane updated.
                PropertyBag.Set(() => CurrentTemplate, null);
                if (SettingsModel != null) SettingsModel.CurrentTemplate = value;

                PropertyBag.Set(() => CurrentTemplate, value);
                // Runs on every assignment, including the one made by DoUiReload after each
                // reload.
                UpdateSelection();
            }
        }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

        public ObservableCollection<TemplateData> ObrotroTemplates
        {
            get { return PropertyBag.Get(() => ObrotroTemplates); }
            set { PropertyBag.Set(() => ObrotroTemplates, value); }
        }

        public ObservableCollection<TemplateData> CustomTemplates
        {
            get { return PropertyBag.Get(() => CustomTemplates); }
            set { PropertyBag.Set(() => CustomTemplates, value); }
        }

        public bool IsRefreshing
        {
            get { return PropertyBag.Get(() => IsRefreshing); }
            set { PropertyBag.Set(() => IsRefreshing, value); }
        }

        public ICommand ImportTemplateCommand { get; private set; }
        public ICommand ExportTemplateCommand { get; private set; }
        public ICommand UpdateTemplateCommand { get; private set; }
        public ICommand CreatePolicyCommand { get; private set; }
        public ICommand CreateTemplateCommand { get; private set; }
        public ICommand DeleteTemplateCommand { get; private set; }

        public bool IsFirstTimeExperience
        {
            get { return _mainTabsPane.IsFirstTimeExperience; }
        }

        /// <summary>
        /// Until this runs, every command property and both proxy maps are null.
        /// </summary>
        public void InitializeCommands()
        {
            ImportTemplateCommand = new RelayCommand(o =>
            {
                // ImportTemplate reports success as a bool. On success, a newly loaded scope is
                // saved, and ReloadTemplates then refreshes the scope held by this view.
                if (Container.Resolve<TemplateTasks>().ImportTemplate())
                {
                    TemplateManager.LoadTemplates().Save();
                    ReloadTemplates();
                }
            }, o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && _mainTabsPane.IsTemplateExportVisible);

            // CanExecute requires both CurrentTemplate and its GpfData to be non-null, so the
            // execute action can pass GpfData without a null check.
            ExportTemplateCommand = new RelayCommand(
                o => Container.Resolve<TemplateTasks>().ExportTemplate(CurrentTemplate.GpfData),
                o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && _mainTabsPane.IsTemplateExportVisible && CurrentTemplate != null && CurrentTemplate.GpfData != null);

            // Runs the create-policy wizard seeded with the current template. On success, the
            // policies list reloads using the new policy's display name. Creation is blocked while
            // the policies model is refreshing and when write privileges are missing.
            CreatePolicyCommand = new RelayCommand(o =>
            {
                var viewModel = new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels.StartPage(Container, CurrentTemplate);

                if (Show(viewModel))
                {
                    _mainTabsPane.PoliciesModel.ReloadPolicies(viewModel.CurrentPolicy.DisplayName);
                }
            },
            o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && CurrentTemplate != null && !_mainTabsPane.PoliciesModel.IsRefreshing && HasWritePrivileges);

            CreateTemplateCommand = new RelayCommand(o =>
            {
                // Uses the same wizard start page as UpdateTemplateCommand, with false as the
                // third argument instead of true. Unlike update and delete, it also accepts a
                // read-only template as the current one.
                if (Show(new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels.StartPage(Container, CurrentTemplate, false)))
                    ReloadTemplates();
            }, o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && CurrentTemplate != null);

            UpdateTemplateCommand = new RelayCommand(o =>
            {
                // Position is taken before the wizard runs because the reload builds new
                // TemplateData objects. The bounds check covers a list that has shrunk.
                var uindex = CustomTemplates.IndexOf(CurrentTemplate);
                if (Show(new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels.StartPage(Container, CurrentTemplate, true)))
                {
                    ReloadTemplates();
                    if(uindex >= 0 && uindex < CustomTemplates.Count()) 
                        CurrentTemplate = CustomTemplates[uindex];
                }
            }, 
            o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && CurrentTemplate != null && !CurrentTemplate.IsReadOnly);

            DeleteTemplateCommand = new RelayCommand(o =>
            {
                // The confirmation text is built from the template's display name. The template is
                // deleted and the lists reloaded only when the user confirms. Read-only templates
                // are excluded by CanExecute.
                if (ShowQuestionMessage(TemplatesViewProperties.DeleteTemplateQuestion(CurrentTemplate.DisplayName)))
                {
                    CurrentTemplate.Delete();
                    ReloadTemplates();
                }
            },
            o => _mainTabsPane != null && _mainTabsPane.IsTemplatesVisible && CurrentTemplate != null && !CurrentTemplate.IsReadOnly);

            // One array shared by both proxy maps, so the import proxy appears in each.
            var commonCommands = new IDictionary<string, object>[] {
                new CommandProxy(ImportTemplateCommand, CommandNames.TemplatesImportTemplate).ToDictionary()
            };

            var selectCommands = new IDictionary<string, object>[] {
                new CommandProxy(CreatePolicyCommand, CommandNames.TemplatesCreatePolicy).ToDictionary(),
                new CommandProxy(CreateTemplateCommand, CommandNames.TemplatesCreateTemplate).ToDictionary(),
                new CommandProxy(UpdateTemplateCommand, CommandNames.TemplatesUpdateTemplate).ToDictionary(),
                new CommandProxy(ExportTemplateCommand, CommandNames.TemplatesExportTemplate).ToDictionary(),
                new CommandProxy(DeleteTemplateCommand, CommandNames.TemplatesDeleteTemplate).ToDictionary()
            };

            _commonProxies = new Dictionary<string, object> { { "CommonCommands", commonCommands } };
            _selectProxies = new Dictionary<string, object> { { "CommonCommands", commonCommands }, { "SelectCommands", selectCommands } };
        }

        public void ReloadTemplates()
        {
            // Set before the background work starts. UpdateSelection reads it to skip pane updates
            // while the templates tab is hidden.
            IsRefreshing = true;
            // Created outside both callbacks: the background action fills it and the completion
            // callback reads it.
            var templates = new List<TemplateData>();

            RunBackgroundTask(() =>
            {
                lock (MainTabsPane.RefreshSyncRoot)
                {
                    // Each template is wrapped in a new TemplateData that carries IsWizardMode, so
                    // the objects from any earlier reload are replaced.
                    _templateScope.Refresh(true);
                    _templateScope.Templates.ForEach(t => templates.Add(new TemplateData(Container, t, IsWizardMode)));
                }
            }, () =>
            {
                // Refreshing is cleared only after the lists and CurrentTemplate are rebuilt.
                DoUiReload(templates);

                IsRefreshing = false;
            });
        }

        private void DoUiReload(IList<TemplateData> templates)
        {
            // Example: read-only "B" and "C" with editable "A" give ObrotroTemplates [B, C] and
            // CustomTemplates [A].
            ObrotroTemplates = new ObservableCollection<TemplateData>(templates.OrderBy(t => t.DisplayName).Where(t => t.IsReadOnly).ToList());
            CustomTemplates = new ObservableCollection<TemplateData>(templates.OrderBy(t => t.DisplayName).Where(t => !t.IsReadOnly).ToList());

            // Any earlier selection is replaced. With no read-only templates, this assigns null,
            // and UpdateSelection falls back to the common proxies.
            CurrentTemplate = ObrotroTemplates.FirstOrDefault();
        }

        /// <summary>
        /// Referenced by the constructor's link expression and by the RefreshSyncRoot lock in
        /// ReloadTemplates.
        /// </summary>
        private MainTabsPane MainTabsPane
        {
            get { return _mainTabsPane; }
        }

        /// <summary>
        /// Returns false only when there is no pane. It returns true even when it skips the update.
        /// </summary>
        public bool UpdateSelection()
        {
            if (_mainTabsPane == null)
            {
                return false;
            }

            // && binds tighter than ||, so the update is skipped when refreshing while the
            // templates tab is hidden, or whenever the pane reports bad data.
            if (IsRefreshing && !_mainTabsPane.IsTemplatesVisible || _mainTabsPane.IsBadData)
            {
                return true;
            }

            // A template with a non-empty display name gets the selection proxies and its name.
            // Any other case gets the common proxies and an empty name. The third argument is
            // always empty.
            if (CurrentTemplate != null && !String.IsNullOrEmpty(CurrentTemplate.DisplayName))
            {
                _mainTabsPane.UpdateSelection(_selectProxies, CurrentTemplate.DisplayName, String.Empty);
            }
            else
            {
                _mainTabsPane.UpdateSelection(_commonProxies, String.Empty, String.Empty);
            }

            return true;
        }
    }
}
