using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace Obrotro.Console.CommonControls.DialogHost
{
    /// <summary>
    /// Provides a mechanism for modal dialogs to be popped when pushed.
    /// The pushing and popping of dialog hosts should be handled by the VM or the View in context.
    /// For example if a VM delegates the showing of a dialog to a service, the VM should push and pop
    /// its own description
    /// </summary>
    public class DialogHostStack : IDialogHost, IDialogHostStack
    {
        /// <summary>
        /// The top host is used for every ShowDialog. Push before showing and pop afterwards, in
        /// matching order.
        /// </summary>
        private readonly Stack<IDialogHost> _dialogHosts = new Stack<IDialogHost>();
        private readonly object _lockObject = new object();

        public void PushWindow(Window window)
        {
            // Dialogs shown while this entry is on top are owned by this window.
            PushDialogHost(new DefaultDialogHost(window));
        }

        public void PushDialogHost(IDialogHost dialogHost)
        {
            lock (_lockObject)
            {
                _dialogHosts.Push(dialogHost);
            }
        }

        public void PopDialogHost()
        {
            lock (_lockObject)
            {
                // Popping an empty stack throws InvalidOperationException from Stack<T>.
                _dialogHosts.Pop();
            }
        }

        public bool ShowDialog(Window dialog)
        {
            return DialogHost.ShowDialog(dialog);
        }

        public bool ShowDialog(Form dialog)
        {
            return DialogHost.ShowDialog(dialog);
        }

        public bool ShowDialog(System.Windows.Forms.CommonDialog dialog)
        {
            return DialogHost.ShowDialog(dialog);
        }

        public bool ShowDialog(IDialogHostComponent component)
        {
            return DialogHost.ShowDialog(component);
        }

        private IDialogHost DialogHost
        {
            get
            {
                // Throws when nothing has been pushed, so no dialog is shown without a host.
                if (_dialogHosts.Count == 0)
                {
                    throw new InvalidOperationException("No registered IDialogHosts");
                }

                return _dialogHosts.Peek();
            }
        }
    }
}
