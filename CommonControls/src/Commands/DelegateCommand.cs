using System;
using System.Windows.Input;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Commands
{
    /// <summary>
    /// Creates a delegate command which can be passed to a ICommand property,
    /// accepts a Action/Predicate delegates to handle the Execute and CanExecute operations.
    /// </summary>
    public sealed class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// A command made by a view model for itself (as the MMC node commands are); the owner
        /// handles the failures of its own actions.
        /// </summary>
        public DelegateCommand(IUsesUnityContainer owner, Action<object> execute, Predicate<object> canExecute)
            : this(execute, canExecute)
        {
        }

        #region Public methods

        /// <summary>
        /// Call this whenever the predicate's inputs change. This command does not listen to
        /// CommandManager.RequerySuggested.
        /// </summary>
        public void Update()
        {
            OnCanExecuteChanged();
        }

        #endregion

        #region ICommand Members

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate, the command can always execute.
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // The log scope is named after the delegate and is disposed even if the delegate
            // throws.
            using (Log.NewLogScope("DelegateCommand.Execute:" + _execute.GetDisplayName()))
            {
                _execute(parameter);
            }
        }

        #endregion

        #region private

        private void OnCanExecuteChanged()
        {
            // Copied to a local so a handler removed between the check and the call cannot cause a
            // null call.
            EventHandler handler = CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion private
    }
}
