/*
 * Implements IDialogHostStack by passing PushWindow and PopDialogHost to delegates given at
 * construction; both delegates must be non-null.
 */
using System;
using System.Windows;

namespace Obrotro.Console.CommonControls.DialogHost {
    public class DialogHostStackProxy : IDialogHostStack
    {
        private readonly Action<Window> _pushWindow;
        private readonly Action _popDialogHost;

        public DialogHostStackProxy(Action<Window> pushWindow, Action popDialogHost) {
            if (pushWindow == null) throw new ArgumentNullException("pushWindow");
            if (popDialogHost == null) throw new ArgumentNullException("popDialogHost");

            _pushWindow = pushWindow;
            _popDialogHost = popDialogHost;
        }

        public void PushWindow(Window window) {
            _pushWindow(window);
        }

        /// <summary>
        /// Callers must push through PushWindow; this member throws NotImplementedException for
        /// every argument.
        /// </summary>
        public void PushDialogHost(IDialogHost dialogHost) {
            throw new NotImplementedException("DialogHostStackProxy does not support the PushDialogHost method");
        }

        public void PopDialogHost() {
            _popDialogHost();
        }
    }
}
