using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Security.Principal;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Services;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Microsoft.Practices.Unity;
using ScriptingLib;

namespace Obrotro.GroupPolicy.Gui.ViewModel
{
    /// <summary>
    /// The modeling reports of this session. A report models the current policies (both policy
    /// streams) for the current user on this computer; viewing it opens its HTML in the browser.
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

        private void LaunchModeling()
        {
            var user = WindowsIdentity.GetCurrent();
            var computer = Environment.MachineName;
            var documentType = Container.Resolve<IDictionary<string, object>>().GetValue("UseXmlDocument", true)
                                   ? GPFDocumentOptions.GPFDocumentOptions_Xml
                                   : GPFDocumentOptions.GPFDocumentOptions_Binary;
            var context = new RsopContext
                              {
                                  Format = RsopFormat.Html,
                                  UserIdentity = user.User,
                                  ComputerIdentity = new NTAccount(computer + "$")
                              };

            try
            {
                string computerResults;
                string userResults;
                RsopEngine.GetPlanningModeRsop(new[] { Entry("computerDocument", documentType) },
                                               new[] { Entry("userDocument", documentType) },
                                               context, RsopFormat.Html, null, out computerResults, out userResults);

                var report = new ModelingListModel(CommonWords.Format(CommonWords.Modelling, user.Name, computer),
                                                   user.Name, computer, userResults, computerResults);
                Reports.Add(report);
                SelectedReport = report;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The streams SuperScope registered for the policies, read from their start.
        /// </summary>
        private RsopStreamEntry Entry(string name, GPFDocumentOptions documentType)
        {
            var stream = Container.Resolve<Stream>(name);
            stream.Position = 0;
            return new RsopStreamEntry { Stream = stream, DocumentType = documentType };
        }

        private void ViewReport()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(path, (SelectedReport.ComputerResults ?? string.Empty) + (SelectedReport.UserResults ?? string.Empty));
            Container.Resolve<IWebBrowserService>().Launch(new Uri(path));
        }
    }
}
