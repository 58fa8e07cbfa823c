/*
 * Collects a modeling target: a user account, a computer, and one evidence value for each
 * attribute of each filter definition. User and computer start at the current user and machine.
 * Validation only requires a non-blank user account. On commit, a planning-mode RSoP runs over the
 * computer and user policy streams registered in the container. The HTML results are stored as a
 * report on the wizard's StartPage, which is how the result leaves this page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Microsoft.Practices.Unity;
using ScriptingLib;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.Modeling.ViewModels
{
    /// <summary>
    /// The user account, the computer and a value for each attribute the filters read.
    /// </summary>
    public class SelectTarget : PageBaseViewModel
    {
        private readonly StartPage _startPage;

        public SelectTarget(IUnityContainer container)
            : base(container)
        {
            // The StartPage that StartPage registers as an instance in its own container; Commit
            // writes the report into it.
            _startPage = container.Resolve<StartPage>();

            // Starts at the current user on this computer.
            UserAccount = WindowsIdentity.GetCurrent().Name;
            Computer = Environment.MachineName;
            // One row per pair of definition and attribute name, with Value left null. For
            // example, a definition with two attribute names gives two rows that share its
            // localized name.
            Evidence = FilterDefinition.FilterDefinitions.Values
                           .SelectMany(d => d.AttributeNames, (d, name) => new ModelingEvidence { FilterName = d.LocalizedName, Name = name })
                           .ToList();

            // Registers UserAccountErrors as the error source for UserAccount.
            RegisterPropertyErrorHandler(() => UserAccount, UserAccountErrors);
        }

        public override string DisplayName
        {
            get { return CommonWords.ModelingWizard_PageTitle; }
        }

        public string UserAccount
        {
            get { return PropertyBag.Get(() => UserAccount); }
            set { PropertyBag.Set(() => UserAccount, value); }
        }

        public string Computer
        {
            get { return PropertyBag.Get(() => Computer); }
            set { PropertyBag.Set(() => Computer, value); }
        }

        public IList<ModelingEvidence> Evidence { get; private set; }

        private string UserAccountErrors()
        {
            // Whitespace-only counts as missing; null means no error.
            return string.IsNullOrWhiteSpace(UserAccount) ? CommonWords.ModelingWizard_ErrorNoUser : null;
        }

        protected override UIErrorCollection ValidatePage()
        {
            var errors = new UIErrorCollection();
            // Only the registered property errors are collected, so Computer is never checked
            // here.
            EvaluateLocalErrors(errors);
            return errors;
        }

        /// <summary>
        /// Models both policy streams; an evidence value left empty is not given to the engine.
        /// </summary>
        protected override void Commit()
        {
            // The dictionary registered in the container picks the document format, with true
            // passed to GetValue as the fallback. Both streams get the same format.
            var documentType = Container.Resolve<IDictionary<string, object>>().GetValue("UseXmlDocument", true)
                                   ? GPFDocumentOptions.GPFDocumentOptions_Xml
                                   : GPFDocumentOptions.GPFDocumentOptions_Binary;
            // The computer account gets a trailing "$": Computer "PC1" becomes the account "PC1$".
            var context = new RsopContext
                              {
                                  Format = RsopFormat.Html,
                                  UserIdentity = new NTAccount(UserAccount),
                                  ComputerIdentity = new NTAccount(Computer + "$")
                              };
            // Rows with a null or empty Value are dropped, so the engine never sees those
            // attributes. Names must be unique among the filled rows, since ToDictionary rejects
            // duplicate keys.
            var filterEvidence = Evidence.Where(e => !string.IsNullOrEmpty(e.Value))
                                         .ToDictionary(e => e.Name, e => (object)e.Value);

            string computerResults;
            string userResults;
            // One stream entry per side. The results come back as HTML strings through the out
            // parameters, computer first.
            RsopEngine.GetPlanningModeRsop(new[] { Entry("computerDocument", documentType) },
                                           new[] { Entry("userDocument", documentType) },
                                           context, RsopFormat.Html, filterEvidence, out computerResults, out userResults);

            // The report constructor takes the user results before the computer results, the
            // reverse of the engine's output order.
            _startPage.Report = new ModelingListModel(CommonWords.Format(CommonWords.Modelling, UserAccount, Computer),
                                                      UserAccount, Computer, userResults, computerResults);
            base.Commit();
        }

        /// <summary>
        /// The streams SuperScope registered for the policies, read from their start.
        /// </summary>
        private RsopStreamEntry Entry(string name, GPFDocumentOptions documentType)
        {
            // Each stream is resolved by its registration name. It must be seekable, because
            // setting Position on a non-seekable stream throws.
            var stream = Container.Resolve<Stream>(name);
            stream.Position = 0;
            return new RsopStreamEntry { Stream = stream, DocumentType = documentType };
        }
    }

    /// <summary>
    /// One filter evidence value, by the attribute name the engine reads it under.
    /// </summary>
    public class ModelingEvidence
    {
        /// <summary>
        /// Used for display only; Commit passes just Name and Value to the engine.
        /// </summary>
        public string FilterName { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
