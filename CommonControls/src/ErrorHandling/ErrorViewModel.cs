/*
 * Builds the data shown for an error, either from a message plus the current call stack or from an
 * exception, and offers commands to view details, view or submit an error report and open a
 * related article. Every constructor chains to the private one, which captures the stack trace and
 * creates the commands before the public constructors compute the error id, content and report.
 * The report text for display is built lazily from a fresh report, and statically registered
 * helpers can add data to every report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.Common.ErrorReport;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.MessageDialog;
using Obrotro.Console.CommonControls.Properties;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.ErrorHandling
{
    /// <summary>
    /// Displays error information from an exception or message.
    /// </summary>
    public class ErrorViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared by all instances; helpers are appended and never removed, and each one runs
        /// against every report created afterwards.
        /// </summary>
        private static readonly IList<Action<Exception, ErrorReport>> _errorReportHelpers = new List<Action<Exception, ErrorReport>>();

        public static void RegisterErrorReportHelper(Action<Exception, ErrorReport> errorReportHelper)
        {
            if (errorReportHelper == null)
            {
                throw new ArgumentNullException("errorReportHelper");
            }

            _errorReportHelpers.Add(errorReportHelper);
        }

        private readonly SimpleCommand _launchErrorArticleCommand;
        private readonly SimpleCommand _showErrorReportCommand;

        private readonly Exception _triggeringException;
        private readonly StackTrace _triggeringStackTrace;

        private string _errorReportText;

        private ErrorViewModel(IUnityContainer container)
            : base(container)
        {
            _launchErrorArticleCommand = new SimpleCommand(LaunchErrorArticle);

            _showErrorReportCommand = new SimpleCommand(ShowErrorReport);

            // Captured here, so the trace includes the call that created the view model; it goes
            // into a report only when no exception was given.
            _triggeringStackTrace = new StackTrace();

            ShowErrorDetailsCommand = new SimpleCommand(ShowErrorDetailsHandler);

            ErrorReportingEnabled = Obrotro.Console.Common.ErrorReport.ErrorReport.IsErrorReportingEnabled();
        }

        public ErrorViewModel(IUnityContainer container, [Localizable(true)] object errorContent, params Type[] typesToSkip)
            : this(container)
        {
            if (errorContent == null)
            {
                throw new ArgumentNullException("errorContent");
            }

            // The caller's types plus this instance's runtime type are passed on to the id
            // generator; for example, two types in typesToSkip yield an array of three.
            Type[] typesToIgnore = typesToSkip.Concat(new[]{GetType()}).ToArray();

            this.UniqueErrorId = ErrorIdHelper.GenerateErrorId(Container, typesToIgnore);

            this.ErrorContent = errorContent;

            this.ErrorReport = CreateErrorReport();
        }

        public ErrorViewModel(IUnityContainer container, [Localizable(true)] object errorContent, Exception exception)
            : this(container)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            this.UniqueErrorId = ErrorIdHelper.ExceptionToErrorId(Container, exception);

            // A null errorContent falls back to a friendly message taken from the exception, which
            // is what the exception-only constructor relies on.
            this.ErrorContent = errorContent ?? ExceptionHelper.GetFriendlyExceptionMessage(exception);

            this.CtxArticleId = ExceptionHelper.GetCtxArticleId(exception);

            // For an id "E1" this yields "Error Id: E1", a blank line, then the exception details;
            // the message constructor leaves DetailsText null.
            this.DetailsText =
                String.Format(
                    CultureInfo.InvariantCulture, "Error Id: {0}\r\n\r\n{1}", this.UniqueErrorId, ExceptionHelper.GetExceptionDetails(exception));

            // Must be set before CreateErrorReport is called, since that method chooses between
            // the exception and the stack trace by checking this field.
            this._triggeringException = exception;

            this.ErrorReport = CreateErrorReport();

            // Only this constructor sets the flag; errors built from a message leave it false.
            this.ShouldShowErrorReport = this.UniqueErrorId != null && ExceptionHelper.ShouldShowDetails(exception);
        }

        public ErrorViewModel(IUnityContainer container, Exception exception)
            : this(container, null, exception)
        {
        }

        public ICommand ShowErrorDetailsCommand { get; private set; }

        public ErrorReport ErrorReport { get; private set; }

        public bool ShouldShowErrorReport { get; private set; }

        public string DetailsText { get; private set; }

        public string UniqueErrorId { get; private set; }

        public object ErrorContent { get; set; }

        public string CtxArticleId { get; private set; }

        public bool ErrorReportingEnabled { get; private set; }

        public string ErrorReportText
        {
            // Generated once on first read and then cached; it comes from a new report rather than
            // the ErrorReport property, so the helpers run again.
            get { return _errorReportText ?? (_errorReportText = GenerateErrorReportText()); }
        }

        public ICommand ShowErrorReportCommand
        {
            get { return _showErrorReportCommand; }
        }

        public ICommand LaunchErrorArticleCommand
        {
            get { return _launchErrorArticleCommand; }
        }

        private void LaunchErrorArticle()
        {
            var messageDialog = Container.Resolve<IMessageDialog>();

            messageDialog.ShowProgressWindow(
                Container.Resolve<IDialogHost>(),
                new Action(() =>
                {
                    // Runs inside the progress window: the report is submitted, and the address it
                    // returns is opened through the browser service.
                    string articleAddress = ErrorReport.SubmitErrorReport();
                    Container.Resolve<IWebBrowserService>().Launch(new Uri(articleAddress));
                }));
        }
        
        private void ShowErrorDetailsHandler()
        {
            var vm = new ErrorDetailsWindowViewModel(
                Container, ControlResources.ErrorDetailsWindowViewModel_ErrorDetailsWindowViewModel_WindowTitle, this.DetailsText);

            this.Show(vm);
        }

        private void ShowErrorReport()
        {
            var vm = new ErrorDetailsWindowViewModel(
                Container, ControlResources.ErrorDetailsWindowViewModel_ErrorReportWindowViewModel_WindowTitle, ErrorReportText);

            this.Show(vm);
        }

        private string GenerateErrorReportText()
        {
            return CreateErrorReport().GetReportText();
        }

        private ErrorReport CreateErrorReport()
        {
            var errorReport = new ErrorReport(Container, this.UniqueErrorId);
            
            if (_triggeringException != null)
            {
                errorReport.AddException(_triggeringException);
            }
            else
            {
                errorReport.AddStackTrace(_triggeringStackTrace);
            }

            errorReport.AddAssemblyInformation();

            // A failing error report helper must not prevent the report from being returned.
            try
            {
                // Helpers receive the exception, which is null for a message-based error; because
                // the try wraps the whole loop, a throwing helper also skips the helpers after it.
                foreach (var helper in _errorReportHelpers)
                {
                    helper(_triggeringException, errorReport);
                }
            }
            catch (Exception) { }

            return errorReport;
        }
    }
}
