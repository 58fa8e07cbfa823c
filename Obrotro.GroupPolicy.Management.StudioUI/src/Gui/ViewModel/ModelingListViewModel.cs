using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Services;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.Wizards.Modeling.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Gui.ViewModel
{
    /// <summary>
    /// The modeling reports of this session. A report models the current policies (both policy
    /// streams) for the user, computer and filter evidence given in the modeling wizard; viewing
    /// it opens its HTML in the browser.
    /// </summary>
    public class ModelingListViewModel : ViewModelBase
    {
        private Action _updateSelection;

        public ModelingListViewModel(IUnityContainer container,
                                     [Dependency("hostContext")] IDictionary<string, object> hostContext,
                                     [Dependency("UpdateSelection")] Action updateSelection)
            : base(container)
        {
            UpdateSelection = updateSelection;
            Reports = new ObservableCollection<ModelingListModel>();

            LaunchModelingWizardCommand = new RelayCommand(o => LaunchModeling());
            ViewReportCommand = new RelayCommand(o => ViewReport(), o => SelectedReport != null);
            DeleteCommand = new RelayCommand(o =>
            {
                Reports.Remove(SelectedReport);
                SelectedReport = null;
            }, o => SelectedReport != null);
        }

        public ObservableCollection<ModelingListModel> Reports { get; private set; }

        public ModelingListModel SelectedReport
        {
            get { return PropertyBag.Get(() => SelectedReport); }
            set
            {
                PropertyBag.Set(() => SelectedReport, value);
                UpdateSelection();
            }
        }

        /// <summary>
        /// Never null: setting null keeps an action that does nothing.
        /// </summary>
        public Action UpdateSelection
        {
            get { return _updateSelection; }
            set { _updateSelection = value ?? (() => { }); }
        }

        public ICommand LaunchModelingWizardCommand { get; private set; }

        public ICommand ViewReportCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// The wizard asks whom to model; Cancel, or a model that failed (the wizard shows why),
        /// adds no report.
        /// </summary>
        private void LaunchModeling()
        {
            var wizard = new StartPage(Container);
            if (Show(wizard) && wizard.Report != null)
            {
                Reports.Add(wizard.Report);
                SelectedReport = wizard.Report;
            }
        }

        private void ViewReport()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(path, (SelectedReport.ComputerResults ?? string.Empty) + (SelectedReport.UserResults ?? string.Empty));
            Container.Resolve<IWebBrowserService>().Launch(new Uri(path));
        }
    }
}
