/*
 * Builds a side-by-side comparison of settings across a chosen set of settings containers, with an
 * optional leading column of default values. The column picker and the two display-mode commands
 * all lead into UpdateItems. UpdateItems rebuilds Columns and the Groups rows, marks rows whose
 * values disagree and refreshes the grouped, sorted Items view over that same Groups list. Column
 * selection drives UpdateSelection, which gives the main tabs pane the common commands and, for a
 * selected non-policy column, the commands that act on that column. ComparisonColumn,
 * ComparisonGroup and ComparisonCell are the column, row and cell models the view binds to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Gui.ViewModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;
using System.Windows.Data;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;
using CommandNames = Obrotro.GroupPolicy.Management.StudioUI.Commands.CommandNames;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    public class ComparisonView : ViewModelBase
    {
        /// <summary>
        /// Command sets built once in InitializeCommands as dictionaries for the main tabs pane.
        /// UpdateSelection passes the common set with every selection update and adds the select
        /// set only for a selected column whose target is not PolicyData.
        /// </summary>
        private IEnumerable<IDictionary<string, object>> _commonCommands;
        private IEnumerable<IDictionary<string, object>> _selectCommands;
        /// <summary>
        /// Version filter read once at construction; settings whose Versions it does not match are
        /// left out of every comparison.
        /// </summary>
        private VersionToken _visibleToken;
        private readonly MainTabsPane _mainTabsPane;

        /// <summary>
        /// UpdateItems keeps every row when this is true and only rows with a configured target
        /// cell when false. Because it starts at false, the first column pick shows all settings
        /// and leaves ShowCommonSettingsCommand enabled.
        /// </summary>
        private bool IsShowAllSettings { get; set; }

        /// <summary>
        /// Whether UpdateItems puts a defaults column before the target columns; it is set only
        /// from the column picker.
        /// </summary>
        private bool IsShowDefaultSettings { get; set; }

        /// <summary>
        /// The same list instance is kept for the object's lifetime and refilled in place, because
        /// Items is the default collection view over this exact object.
        /// </summary>
        private IList<ComparisonGroup> Groups
        {
            get { return PropertyBag.Get(() => Groups); }
            set { PropertyBag.Set(() => Groups, value); }
        }

        /// <summary>
        /// Containers being compared, one column each in the order given; replaced only when the
        /// column picker is accepted.
        /// </summary>
        public IEnumerable<ISettingsContainer> Targets { get; set; }

        /// <summary>
        /// Called at the end of every rebuild after Items is refreshed, when a handler is set.
        /// </summary>
        public Action UpdateViewAction { get; set; }

        public ICommand PickColumnsCommand { get; private set; }

        public ICommand ShowAllSettingsCommand { get; private set; }

        public ICommand ShowCommonSettingsCommand { get; private set; }

        public ICommand CreatePolicyCommand { get; private set; }

        public ICommand ExportTemplateCommand { get; private set; }

        public ReadOnlyCollection<ComparisonColumn> Columns
        {
            get { return PropertyBag.Get(() => Columns); }
            private set { PropertyBag.Set(() => Columns, value); }
        }

        public ICollectionView Items
        {
            get { return PropertyBag.Get(() => Items); }
            private set { PropertyBag.Set(() => Items, value); }
        }

        /// <summary>
        /// True until a rebuild yields at least one row, and again whenever a rebuild yields none;
        /// while it is true, UpdateSelection offers only the common commands.
        /// </summary>
        public bool IsFirstTime
        {
            get { return PropertyBag.Get(() => IsFirstTime); }
            private set { PropertyBag.Set(() => IsFirstTime, value); }
        }

        public ComparisonView(IUnityContainer container)
            : base(container)
        {
            _mainTabsPane = Container.Resolve<MainTabsPane>();
            _visibleToken = Container.Resolve<SuperScope>().VisibleVersionsToken;
            Columns = new ReadOnlyCollection<ComparisonColumn>(new ComparisonColumn[] { });
            Targets = new ObservableCollection<ISettingsContainer>();
            Groups = new List<ComparisonGroup>();
            IsFirstTime = true;
            // Groups is a plain list, so this view is not told of changes and UpdateItems calls
            // Refresh after refilling it. The strings name ComparisonGroup properties and must
            // match them.
            Items = CollectionViewSource.GetDefaultView(Groups);
            Items.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            Items.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
            Items.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));

            InitializeCommands();
        }

        private void InitializeCommands()
        {
            PickColumnsCommand = new RelayCommand(
                o =>
                {
                    // The picker starts from the current targets and defaults choice; if Show
                    // returns false, nothing changes.
                    var wizard = new ComparisonColumnPicker(Container, Targets, IsShowDefaultSettings);
                    if (Show(wizard))
                    {
                        Targets = new List<ISettingsContainer>(wizard.Targets);
                        IsShowDefaultSettings = wizard.ShowDefaults;
                        // The flag holds the opposite of the displayed all/configured mode, so it
                        // is flipped for the rebuild and flipped back afterwards.
                        IsShowAllSettings = !IsShowAllSettings;
                        UpdateItems();
                        IsShowAllSettings = !IsShowAllSettings;
                        UpdateSelection();
                    }
                },
                o => !_mainTabsPane.IsTabRefreshing);

            // UpdateItems runs before the flag is cleared, so the rebuild still sees true and
            // keeps every row; the requery then re-enables the opposite command.
            ShowAllSettingsCommand = new RelayCommand(
                o=>
                {
                    UpdateItems();
                    IsShowAllSettings = false;
                    UpdateSelection();
                    CommandManager.InvalidateRequerySuggested();
                },
                o => IsShowAllSettings);

            // Mirror of the above: the rebuild sees false and keeps only rows with a configured
            // target value, then setting the flag makes ShowAllSettingsCommand available.
            ShowCommonSettingsCommand = new RelayCommand(
                o => {
                        UpdateItems();
                        IsShowAllSettings = true;
                        UpdateSelection();
                        CommandManager.InvalidateRequerySuggested();
                    },
                o => !IsShowAllSettings);

            CreatePolicyCommand = new RelayCommand(
                o =>
                {
                    var column = Columns.FirstOrDefault(c => c.IsSelected);
                    if (column != null)
                    {
                        // The cast holds because the command can only run when IsTemplateSelected
                        // found the selected column's Target to be TemplateData.
                        var template = (TemplateData)column.Target;
                        Show(new StartPage(Container, template));
                    }                    
                },
                o => IsTemplateSelected() && !_mainTabsPane.IsTabRefreshing);

            // Exports the selected template's GpfData through a TemplateTasks resolved on each
            // run; it is enabled only when the pane shows template export.
            ExportTemplateCommand = new RelayCommand(
                o =>
                {
                    var column = Columns.FirstOrDefault(c => c.IsSelected);
                    if (column != null)
                    {
                        var template = (TemplateData)column.Target;
                        Container.Resolve<TemplateTasks>().ExportTemplate(template.GpfData); 
                    }                    
                },
                o => IsTemplateSelected() && _mainTabsPane.IsTemplateExportVisible);

            // ToArray fixes the dictionaries once, so every UpdateSelection call passes the same
            // instances instead of re-running the projection.
            _commonCommands = new Collection<CommandProxy>
                                {
                                    new CommandProxy(PickColumnsCommand, CommandNames.CompareEditColumns),
                                    new CommandProxy(ShowAllSettingsCommand, CommandNames.CompareShowSettings),
                                    new CommandProxy(ShowCommonSettingsCommand, CommandNames.CompareShowCommon)
                                }
                            .Select(c => c.ToDictionary()).ToArray();

            _selectCommands = new Collection<CommandProxy>
                                {
                                    new CommandProxy(CreatePolicyCommand, CommandNames.CompareCreatePolicy),
                                    new CommandProxy(ExportTemplateCommand, CommandNames.CompareExportTemplate),
                                }
                            .Select(c => c.ToDictionary()).ToArray();
        }

        /// <summary>
        /// Also serves as a CanExecute test, so each command requery pushes the current selection
        /// to the main tabs pane when a column is selected. Returns true only for a selected column
        /// that is not the defaults column and whose Target is TemplateData; if several are
        /// selected, the first one is used.
        /// </summary>
        private bool IsTemplateSelected()
        {
            var selected = Columns.FirstOrDefault(c => c.IsSelected);
            if (selected != null)
            {
                UpdateSelection();
            }

            return selected != null && !selected.IsDefault && (selected.Target is TemplateData);
        }

        /// <summary>
        /// Rebuilds columns and rows from Targets and the two flags. The defaults column comes
        /// first if shown, then the targets in order; each row's Cells follow that same order, so
        /// cell i belongs to column i.
        /// </summary>
        private void UpdateItems()
        {
            var defaultColumn = IsShowDefaultSettings
                                    ? new[]
                                          {
                                              new ComparisonColumn()
                                                  {
                                                      Header = Obrotro.GroupPolicy.Management.StudioUI.Properties.ComparisonView.DefaultsHeader,
                                                      IsDefault = true
                                                  }
                                          }.AsEnumerable()
                                    : new ComparisonColumn[] {};
            var columns =
                defaultColumn.Concat(
                    Targets.Select(x => new ComparisonColumn {Header = x.DisplayName, IsDefault = false, Target = x}))
                    .ToList();
            // Ticking a column header offers its commands at once.
            columns.ForEach(c => c.PropertyChanged += (s, e) => UpdateSelection());

            // Pairs every setting with its owning target, keeps those the version token matches,
            // and makes one row per DisplayName across all targets. The defaults cell and the
            // row's Category come from the first occurrence; other cells take the setting owned by
            // the column's target. Example: targets A and B both hold X, configured only in B; the
            // row gets cells [defaults, A, B] and passes the configured-only filter through B. If
            // neither were configured, it would appear only in all mode.
            var allSettings = Targets.SelectMany(x => x.Settings, (data, settingData) =>
                                            new { Setting = settingData, Owner = data })
                             .Where(x => _visibleToken.Match(x.Setting.Versions))
                             .GroupBy(s => s.Setting.DisplayName)
                             .Select(g => g)
                             .Select(g => new
                                              {
                                                  g,
                                                  cells = columns.Select(col => new ComparisonCell
                                                                                    {
                                                                                        Setting = col.IsDefault
                                                                                                      ? g.First().Setting
                                                                                                      : g.First(x => x.Owner.Equals(col.Target)).Setting,
                                                                                        IsDefaultColumn = col.IsDefault
                                                                                    }).ToList()
                                              })
                             .Where(a => IsShowAllSettings ||
                                         a.cells.Any(x => x.IsDefaultColumn == false && x.IsConfigured))
                             .Select(a => new ComparisonGroup
                                              {
                                                  Category = a.g.First().Setting.Category, 
                                                  IsDifferent = false,
                                                  Name = a.g.Key,
                                                  Cells = a.cells.ToList()
                                              });

            // Columns is replaced rather than edited, while Groups is refilled in place because
            // Items wraps it. The deferred query above first runs in the ToList on the AddRange
            // line.
            Columns = new ReadOnlyCollection<ComparisonColumn>(columns.ToList());
            Groups.Clear();
            Groups.AddRange(allSettings.ToList());
            // Runs after Groups is filled and before Refresh, so the refreshed view already
            // carries the IsDifferent flags.
            DetermineDifferences();
            Items.Refresh();
            IsFirstTime = !Groups.Any();
            if(UpdateViewAction != null)
                UpdateViewAction.Invoke();
        }

        /// <summary>
        /// Marks a row different when its compared values disagree, ignoring case. The defaults
        /// cell adds DefaultValue, configured cells add CurrentValue, and unconfigured cells add
        /// nothing. Example: defaults "Enabled", A unconfigured, B "enabled" gives
        /// ["Enabled","enabled"], which is not different; if B were "Disabled", the row would be
        /// flagged. A row with no values keeps the false set in UpdateItems.
        /// </summary>
        private void DetermineDifferences()
        {
            foreach (var item in Groups)
            {
                // ignore N/A
                var values = item.Cells.Where(c => c.IsDefaultColumn || c.IsConfigured)
                                    .Select(c => c.IsDefaultColumn
                                                    ? c.Setting.DefaultValue
                                                    : c.Setting.CurrentValue).ToList();

                if (values.Any())
                {
                    var summary = values.First();
                    item.IsDifferent = values.Any(c => !c.Equals(summary, StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        /// <summary>
        /// Gives the main tabs pane the command set and caption for the current column selection,
        /// and returns true on every path. While the pane reports bad data, nothing is pushed.
        /// </summary>
        public bool UpdateSelection()
        {
            if (_mainTabsPane.IsBadData)
                return true;

            var notUsedParameter = new Dictionary<string, object> {{"CommonCommands", _commonCommands}};

            if (IsFirstTime || Columns == null || !Columns.Any(c => c.IsSelected))
            {
                _mainTabsPane.UpdateSelection(notUsedParameter, string.Empty, string.Empty);
                return true;
            } 
            var target = Columns.First(c => c.IsSelected);
            // Policy columns get only the common commands. Any other selected column also gets the
            // select commands and its header as caption, including the defaults column, whose
            // Target is null; those commands stay disabled unless the column is a template.
            if (target.Target is PolicyData)
            {
                _mainTabsPane.UpdateSelection(notUsedParameter, string.Empty, string.Empty);
                return true;
            } 
            notUsedParameter.Add("SelectCommands", _selectCommands);
            _mainTabsPane.UpdateSelection(notUsedParameter, target.Header, string.Empty);
            return true;
        }
    }

    /// <summary>
    /// Only IsSelected is kept in the PropertyBag. Header, IsDefault and Target are plain
    /// properties filled once when UpdateItems builds the column, and Target is null for the
    /// defaults column.
    /// </summary>
    public class ComparisonColumn : ModelBase
    {
        public string Header { get; set; }

        public bool IsDefault { get; set; }

        public bool IsSelected
        {
            get { return PropertyBag.Get(() => IsSelected); }
            set { PropertyBag.Set(() => IsSelected, value); }
        }

        public ISettingsContainer Target { get; set; }
    }

    /// <summary>
    /// One comparison row per setting display name; its Cells line up with ComparisonView.Columns
    /// by position.
    /// </summary>
    public class ComparisonGroup
    {
        public string Name { get; set; }

        public string Category { get; set; }

        public bool IsDifferent { get; set; }

        public IList<ComparisonCell> Cells { get; set; }
    }

    public class ComparisonCell
    {
        public bool IsDefaultColumn { get; set; }

        public bool IsDifferent { get; set; }

        /// <summary>
        /// False when there is no setting, so a missing setting counts as not configured.
        /// </summary>
        public bool IsConfigured
        {
            get { return Setting != null && Setting.IsConfigured; }
        }
        
        public SettingData Setting { get; set; }

        /// <summary>
        /// The defaults column shows the default value; a target column shows "-" for an
        /// unconfigured setting and otherwise the current value.
        /// </summary>
        public string ValueString
        {
            get 
            {
                if (IsDefaultColumn)
                {
                    return Setting.DefaultValue;                    
                }

                return !Setting.IsConfigured ? "-" : Setting.CurrentValue;
            }
        }
    }
}
