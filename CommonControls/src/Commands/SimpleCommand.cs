/*
 * Exposes a parameterless action as a command whose executability is a settable, bindable flag
 * instead of a predicate; changing the flag notifies both property bindings and command sources.
 */
using System;
using System.Windows.Input;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Commands
{
    public class SimpleCommand : ModelBase, ICommand
    {
        private readonly Action _execute;

        private bool _canExecute = true;

        public SimpleCommand(Action execute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
        }

        public bool CanExecute
        {
            get
            {
                return _canExecute;
            }

            set
            {
                // Assigning the current value returns early, so no notification fires unless the
                // flag really changes.
                if (_canExecute == value)
                {
                    return;
                }

                _canExecute = value;
                // Property bindings are told first, then any command source listening on
                // CanExecuteChanged.
                OnPropertyChanged(() => CanExecute);
                OnCanExecuteChanged();
            }
        }

        #region ICommand Members

        public void Execute()
        {
            using (Log.NewLogScope("SimpleCommand.Execute:" + _execute.GetDisplayName()))
            {
                _execute();
            }
        }

        /// <summary>
        /// The command parameter is ignored; the answer is just the stored flag, which starts as
        /// true.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        bool ICommand.CanExecute(object parameter)
        {
            return _canExecute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The parameter is dropped and the same logged path as the public Execute runs.
        /// </summary>
        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        private void OnCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
