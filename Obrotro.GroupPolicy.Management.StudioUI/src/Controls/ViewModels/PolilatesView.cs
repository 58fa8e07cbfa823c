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
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolilate.ViewModels;
using Microsoft.Practices.Unity;
using PolilatesViewProperties = Obrotro.GroupPolicy.Management.StudioUI.Properties.PolilatesView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    public class PolilatesView : ViewModelBase
    {
        private IDictionary<string, object> _commonProxies;
        private IDictionary<string, object> _selectProxies;

        private readonly TemplateScope _polilateScope;

        private readonly MainTabsPane _mainTabsPane;

        /// <summary>
        /// Must be resolved before anything else, because IsFirstTimeExperience, the command guards
        /// and UpdateSelection all read this pane.
        /// </summary>
        public PolilatesView(IUnityContainer container, bool isWizard) : base(container)
        {
            _mainTabsPane = Container.Resolve<MainTabsPane>();
            
            // Loaded once here; ReloadPolilates refreshes this same scope instead of loading it
            // again.
            _polilateScope = TemplateManager.LoadTemplates();

            ObrotroPolilates = new ObservableCollection<PolilateData>();
            IsWizardMode = isWizard;
            // Named registration; it gates only CreatePolicyCommand.
            HasWritePrivileges = Container.Resolve<bool>("HasPolicyWritePrivilege");

            SettingsModel = new SettingsView(container, false, false) { ShowSelected = true };
            // Forwards change notification from the pane's flag to this view's
            // IsFirstTimeExperience.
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

        public PolilateData CurrentPolilate
        {
            get { return PropertyBag.Get(() => CurrentPolilate); }
            set
            {
                // Cleared first so that CurrentPolilate reads null while SettingsModel takes the
                // new value. Only then is the real value stored and the action pane updated.
                PropertyBag.Set(() => CurrentPolilate, null);
                if (SettingsModel != null) SettingsModel.CurrentPolilate = value;

                PropertyBag.Set(() => CurrentPolilate, value);
                UpdateSelection();
            }
        }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

        public ObservableCollection<PolilateData> ObrotroPolilates
        {
            get { return PropertyBag.Get(() => ObrotroPolilates); }
            set { PropertyBag.Set(() => ObrotroPolilates, value); }
        }

        public ObservableCollection<PolilateData> CustomPolilates
        {
            get { return PropertyBag.Get(() => CustomPolilates); }
            set { PropertyBag.Set(() => CustomPolilates, value); }
        }

        public bool IsRefreshing
        {
            get { return PropertyBag.Get(() => IsRefreshing); }
            set { PropertyBag.Set(() => IsRefreshing, value); }
        }

        public ICommand ImportPolilateCommand { get; private set; }
        public ICommand ExportPolilateCommand { get; private set; }
        public ICommand UpdatePolilateCommand { get; private set; }
        public ICommand CreatePolicyCommand { get; private set; }
        public ICommand CreatePolilateCommand { get; private set; }
        public ICommand DeletePolilateCommand { get; private set; }

        public bool IsFirstTimeExperience
        {
            get { return _mainTabsPane.IsFirstTimeExperience; }
        }

        public void InitializeCommands()
        {
            ImportPolilateCommand = new RelayCommand(o =>
            {
                if (Container.Resolve<TemplateTasks>().ImportTemplate())
                {
                    // Saves the freshly loaded template set after a successful import, before the
                    // list is rebuilt.
                    TemplateManager.LoadTemplates().Save();
                    ReloadPolilates();
                }
            }, o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && _mainTabsPane.IsTemplateExportVisible);

            ExportPolilateCommand = new RelayCommand(
                o => Container.Resolve<TemplateTasks>().ExportTemplate(CurrentPolilate.GpfData),
                o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && _mainTabsPane.IsTemplateExportVisible && CurrentPolilate != null && CurrentPolilate.GpfData != null);

            // After the wizard succeeds, the policies list reloads around the new policy's display
            // name.
            CreatePolicyCommand = new RelayCommand(o =>
            {
                var viewModel = new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels.StartPage(Container, CurrentPolilate);

                if (Show(viewModel))
                {
                    _mainTabsPane.PoliciesModel.ReloadPolicies(viewModel.CurrentPolicy.DisplayName);
                }
            },
            o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && CurrentPolilate != null && !_mainTabsPane.PoliciesModel.IsRefreshing && HasWritePrivileges);

            CreatePolilateCommand = new RelayCommand(o =>
            {
                if (Show(new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolilate.ViewModels.StartPage(Container, CurrentPolilate, false)))
                    ReloadPolilates();
            }, o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && CurrentPolilate != null);

            // Editing is limited to custom templates, which are the ones that are not read-only.
            UpdatePolilateCommand = new RelayCommand(o =>
            {
                // Position is taken before the wizard runs because the reload builds new
                // PolilateData objects. The bounds check covers a list that has shrunk.
                var uindex = CustomPolilates.IndexOf(CurrentPolilate);
                if (Show(new Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolilate.ViewModels.StartPage(Container, CurrentPolilate, true)))
                {
                    ReloadPolilates();
                    if(uindex >= 0 && uindex < CustomPolilates.Count()) 
                        CurrentPolilate = CustomPolilates[uindex];
                }
            }, 
            o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && CurrentPolilate != null && !CurrentPolilate.IsReadOnly);

            DeletePolilateCommand = new RelayCommand(o =>
            {
                // Deletion needs the user's confirmation.
                if (ShowQuestionMessage(PolilatesViewProperties.DeletePolilateQuestion(CurrentPolilate.DisplayName)))
                {
                    CurrentPolilate.Delete();
                    ReloadPolilates();
                }
            },
            o => _mainTabsPane != null && _mainTabsPane.IsPolilatesVisible && CurrentPolilate != null && !CurrentPolilate.IsReadOnly);

            // Import needs no selection, so it is offered whether or not a template is chosen.
            var commonCommands = new IDictionary<string, object>[] {
                new CommandProxy(ImportPolilateCommand, CommandNames.PolilatesImportPolilate).ToDictionary()
            };

            var selectCommands = new IDictionary<string, object>[] {
                new CommandProxy(CreatePolicyCommand, CommandNames.PolilatesCreatePolicy).ToDictionary(),
                new CommandProxy(CreatePolilateCommand, CommandNames.PolilatesCreatePolilate).ToDictionary(),
                new CommandProxy(UpdatePolilateCommand, CommandNames.PolilatesUpdatePolilate).ToDictionary(),
                new CommandProxy(ExportPolilateCommand, CommandNames.PolilatesExportPolilate).ToDictionary(),
                new CommandProxy(DeletePolilateCommand, CommandNames.PolilatesDeletePolilate).ToDictionary()
            };

            _commonProxies = new Dictionary<string, object> { { "CommonCommands", commonCommands } };
            // Selection proxies repeat the common commands so that import stays in the action
            // pane. UpdateSelection sends these fields, so this method has to run first.
            _selectProxies = new Dictionary<string, object> { { "CommonCommands", commonCommands }, { "SelectCommands", selectCommands } };
        }

        public void ReloadPolilates()
        {
            IsRefreshing = true;
            var polilates = new List<PolilateData>();

            // Templates are built off the UI thread under the shared refresh lock. The filled list
            // then goes to the UI callback, and IsRefreshing clears only after the collections are
            // replaced.
            RunBackgroundTask(() =>
            {
                lock (MainTabsPane.RefreshSyncRoot)
                {
                    _polilateScope.Refresh(true);
                    _polilateScope.Templates.ForEach(t => polilates.Add(new PolilateData(Container, t, IsWizardMode)));
                }
            }, () =>
            {
                DoUiReload(polilates);

                IsRefreshing = false;
            });
        }

        private void DoUiReload(IList<PolilateData> polilates)
        {
            // Read-only templates are the built-in set and the others are custom. Each set is
            // sorted by display name.
            ObrotroPolilates = new ObservableCollection<PolilateData>(polilates.OrderBy(t => t.DisplayName).Where(t => t.IsReadOnly).ToList());
            CustomPolilates = new ObservableCollection<PolilateData>(polilates.OrderBy(t => t.DisplayName).Where(t => !t.IsReadOnly).ToList());

            // Selects the first built-in template. If there is none, it selects null and only the
            // common commands are shown.
            CurrentPolilate = ObrotroPolilates.FirstOrDefault();
        }

        private MainTabsPane MainTabsPane
        {
            get { return _mainTabsPane; }
        }

        public bool UpdateSelection()
        {
            if (_mainTabsPane == null)
            {
                return false;
            }

            // && binds tighter than ||. The pane is left alone while refreshing with this tab
            // hidden, or whenever its data is bad.
            if (IsRefreshing && !_mainTabsPane.IsPolilatesVisible || _mainTabsPane.IsBadData)
            {
                return true;
            }

            if (CurrentPolilate != null && !String.IsNullOrEmpty(CurrentPolilate.DisplayName))
            {
                // A named selection gets the select commands as well. Otherwise only the common
                // commands are sent.
                _mainTabsPane.UpdateSelection(_selectProxies, CurrentPolilate.DisplayName, String.Empty);
            }
            else
            {
                _mainTabsPane.UpdateSelection(_commonProxies, String.Empty, String.Empty);
            }

            return true;
        }
    }
}
