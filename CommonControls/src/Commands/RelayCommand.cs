/*
 * Wraps an action and an optional predicate as a WPF command; when a predicate is given,
 * CommandManager's global requery notifications are relayed as CanExecuteChanged so that bound
 * controls re-evaluate it.
 */
using System;
using System.Windows.Input;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Commands
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// Holds the handler delegate for as long as the command lives, because CommandManager
        /// keeps RequerySuggested subscribers only through weak references and would otherwise let
        /// the handler be collected.
        /// </summary>
        private readonly EventHandler _requerySuggestedStrongReference;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;

            // Without a predicate the command is always executable, so it never subscribes and
            // never raises CanExecuteChanged.
            if (canExecute != null)
            {
                _canExecute = canExecute;

                // This would normally be a weak reference, however the nature of the command space 
                // being static holders means we don't care about memory cleanup, i.e. the RequerySuggested
                // will never be removed.
                _requerySuggestedStrongReference = CommandManagerRequerySuggested;
                CommandManager.RequerySuggested += _requerySuggestedStrongReference;
            }
        }

        #region ICommand Members

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // The scope name joins a fixed prefix with the delegate's display name, so each run is
            // logged under the action it invokes.
            using (Log.NewLogScope("RelayCommand.Execute:" + _execute.GetDisplayName()))
            {
                _execute(parameter);
            }
        }

        private void CommandManagerRequerySuggested(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        #endregion
        #region private
        private void OnCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion private
    }
}
