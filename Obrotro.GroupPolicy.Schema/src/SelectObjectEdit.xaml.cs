/*
 * Holds three pieces of a WPF object picker: a user control that shows a given view-model, a host
 * that runs a PowerShell script in its own runspace and turns its output into strings, and a
 * dialog window. The window's view-model is given a callback that sets the window's DialogResult.
 * The host is used in this order: construct it (which opens the runspace), subscribe to Completed,
 * call Start, optionally call Stop, then Dispose. Output is gathered as it arrives, but Items and
 * Succeeded are set only when the pipeline reaches Completed. On Failed or Stopped, Exception is
 * set instead.
 */
namespace Obrotro.GroupPolicy.Schema {
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Management.Automation.Runspaces;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SelectObjectEdit.xaml
    /// </summary>
    public sealed partial class SelectObjectEdit : UserControl
    {
        //==============================================================================================

        #region Declarations

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Creates and initializes the control.
        /// </summary>
        /// <param name="model">The control's data context</param>
        public SelectObjectEdit(SelectObjectEditViewModel model)
        {
            //============================================
            //  Initialization
            //============================================

            InitializeComponent();

            //============================================
            //  Configure data context
            //============================================

            this.DataContext = model;
        }

        #endregion
    }

    /// <summary>
    /// Implements logic to execute a PowerShell script to retrieve a list of objects from a server.
    /// </summary>
    public sealed class SelectObjectPowerShellHost : IDisposable
    {
        //==============================================================================================

        #region Declarations

        //----------------------------------------------------------------------------------------------
        //  private
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// The script to execute.
        /// </summary>
        private string _script;
        /// <summary>
        /// Provides the ability to execute the script in script.
        /// </summary>
        private System.Management.Automation.Runspaces.Runspace _runspace;
        /// <summary>
        /// The object that executes the script.
        /// </summary>
        private System.Management.Automation.Runspaces.Pipeline _pipeline;
        /// <summary>
        /// Temporary list of objects retrieved from the server.
        /// </summary>
        private ObservableCollection<object> _temporaryList = new ObservableCollection<object>();

        #endregion

        #region Construction

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Creates and initializes the component according to <paramref name="script"/>.
        /// </summary>
        /// <param name="script">Contains the script to execute</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="script"/> is null.
        /// </exception>
        public SelectObjectPowerShellHost(string script)
        {
            //============================================
            //  Argument validation
            //============================================

            if (script == null)
                throw new ArgumentNullException("script");

            //============================================
            //  Configure data
            //============================================

            _script = script;

            //============================================
            //  Configure process
            //============================================

            _runspace = System.Management.Automation.Runspaces.RunspaceFactory.CreateRunspace();
            // The runspace is opened here, so Start only checks that it is still Opened. If it is
            // not, Start does nothing and Completed is never raised.
            _runspace.Open();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until the pipeline completes. It then refers to the same collection that
        /// DataReady filled during the run.
        /// </summary>
        public ObservableCollection<object> Items { get; private set; }

        /// <summary>
        /// Becomes true only in the Completed state and stays false after Failed or Stopped.
        /// </summary>
        public bool Succeeded { get; private set; }

        #endregion

        #region Helpers

        //----------------------------------------------------------------------------------------------
        //  private
        //----------------------------------------------------------------------------------------------

        private void _pipeline_Output_DataReady(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to Output.DataReady in Start,
            // where the sender is the output reader.
            var reader = (System.Management.Automation.Runspaces.PipelineReader<System.Management.Automation.PSObject>)sender;
            // Reading Count objects drains everything buffered so far, so each event handles a
            // batch. Objects written later raise another DataReady.
            foreach (var item in reader.Read(reader.Count))
            {
                // Null when the wrapped object exposes no properties.
                var first = item.Properties.FirstOrDefault();
                // Strings, primitives and objects without properties are converted whole, so an
                // int 42 becomes "42" and a string keeps its text rather than a property of it.
                // Any other object contributes only its first property's value; for a record
                // listing Name then Id, that is the Name.
                _temporaryList.Add(first == null || item.BaseObject is string || item.BaseObject.GetType().IsPrimitive
                    ? item.ToString() : Convert.ToString(first.Value));
            }
        }

        private void _pipeline_StateChanged(object sender,
            System.Management.Automation.Runspaces.PipelineStateEventArgs e)
        {
            // Only terminal states are handled. Intermediate states such as Running or Stopping
            // fall through without effect.
            switch (e.PipelineStateInfo.State)
            {
                case System.Management.Automation.Runspaces.PipelineState.Completed:
                    // The list is published only here, so Items never shows a partial result.
                    Items = _temporaryList;
                    Succeeded = true;
                    // Completed is raised for both success and failure; handlers tell them apart
                    // with Succeeded and Exception.
                    OnCompleted();
                    break;
                case System.Management.Automation.Runspaces.PipelineState.Failed:
                case System.Management.Automation.Runspaces.PipelineState.Stopped:
                    // Items stays null and Succeeded stays false, so the stored Reason is the only
                    // result of a failed or stopped run.
                    Exception = e.PipelineStateInfo.Reason;
                    OnCompleted();
                    break;
            }
        }

        #endregion

        #region Properties

        //==============================================================================================

        public Exception Exception { get; private set; }

        #endregion

        #region Events

        //==============================================================================================

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Occurs when the action has completed.
        /// </summary>
        public event EventHandler<EventArgs> Completed;

        #endregion

        #region Event callers

        //==============================================================================================

        //----------------------------------------------------------------------------------------------
        //  private
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Raises the <see cref="Completed"/> event.
        /// </summary>
        private void OnCompleted()
        {
            //============================================
            //  Raise event
            //============================================

            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }

        #endregion

        #region Methods

        //==============================================================================================

        #region Lifetime

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Starts this action.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This object has already begun.
        /// </exception>
        public void Start()
        {
            // A host runs one pipeline only. A second call throws, even after the first run has
            // finished.
            if (_pipeline != null)
                throw new InvalidOperationException();

            //============================================
            //  Execute the script asynchronously in the Runspace
            //============================================

            if (_runspace.RunspaceStateInfo.State == System.Management.Automation.Runspaces.RunspaceState.Opened)
            {
                // The pipeline is stored before it runs, so Stop and Dispose can reach it and
                // later Start calls are rejected.
                _pipeline =
                    _runspace.CreatePipeline();
                _pipeline.Commands.AddScript(_script);
                // Closing input means the pipeline does not wait for objects to be piped in, since
                // the script is its only source.
                _pipeline.Input.Close();
                // Both handlers are attached before InvokeAsync, so no state change or output is
                // raised before anything is listening.
                _pipeline.StateChanged += (s_, a_) => _pipeline_StateChanged(s_, a_);
                _pipeline.Output.DataReady += (s_, a_) => _pipeline_Output_DataReady(s_, a_);
                // Returns at once; results come only through the StateChanged and DataReady
                // handlers.
                _pipeline.InvokeAsync();
            }
        }

        /// <summary>
        /// Cancels an in-progress action.
        /// </summary>
        public void Stop()
        {
            // Throws when Start was never called, or when Start skipped creating a pipeline
            // because the runspace was not open.
            if (_pipeline == null)
                throw new InvalidOperationException();

            // Returns without waiting. The stop is reported later as the Stopped state, which sets
            // Exception and raises Completed.
            _pipeline.StopAsync();
        }

        /// <summary>
        /// Releases the pipeline before the runspace that created it. The null checks let this run
        /// when Start never built a pipeline.
        /// </summary>
        public void Dispose()
        {
            if (_pipeline != null)
                _pipeline.Dispose();
            if (_runspace != null)
                _runspace.Dispose();
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Interaction logic for SelectObjectSpecifyServer.xaml
    /// </summary>
    public partial class SelectObjectSpecifyServer : Window
    {
        //==============================================================================================

        #region Declarations

        //----------------------------------------------------------------------------------------------
        //  private
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// The associated view-model
        /// </summary>
        private SelectObjectSpecifyServerViewModel _viewModel;

        #endregion

        #region Construction

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Creates and initializes the window.
        /// </summary>
        /// <param name="script">
        /// The script that retrieves the list of objects
        /// </param>
        public SelectObjectSpecifyServer(string script)
        {
            //============================================
            //  Initialization
            //============================================

            InitializeComponent();

            //============================================
            //  Configure view-model
            //============================================

            this.DataContext = _viewModel = new SelectObjectSpecifyServerViewModel(script, result => this.DialogResult = result);
        }

        #endregion

        #region Properties

        //----------------------------------------------------------------------------------------------
        //  public
        //----------------------------------------------------------------------------------------------

        public ObservableCollection<object> Items { get { return _viewModel.Items; } }

        #endregion

        #region Response

        //----------------------------------------------------------------------------------------------
        //  protected
        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Called after the window source-initializes.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            //============================================
            //  Raise event
            //============================================

            base.OnSourceInitialized(e);

            // A window that is positioned automatically may start partly offscreen;
            // move it back onscreen.
            if (WindowStartupLocation != WindowStartupLocation.Manual)
            {
                // Only the left and top edges are clamped. For example, Left of -30 becomes 0, but
                // a window that runs past the right or bottom edge is left as it is.
                if (Left < 0)
                    Left = 0;
                if (Top < 0)
                    Top = 0;
            }
        }

        #endregion
    }
}
