using System;

namespace Obrotro.Console.CommonControls.DialogHost {
    /// <summary>
    /// Class to help when the dialog host component needs to be accessed in the other modules.
    /// </summary>
    public static class DialogHostComponentHelper {
        /// <summary>
        /// Wraps a plain Func so that a caller in another module can supply a show method without
        /// implementing IDialogHostComponent.
        /// </summary>
        private class DialogHostComponentProxy : IDialogHostComponent {
            private readonly Func<IntPtr, bool> _showComponentMethod;

            public DialogHostComponentProxy(Func<IntPtr, bool> showComponentMethod) {
                _showComponentMethod = showComponentMethod;
            }

            public bool Show(IntPtr parentHandle) {
                return _showComponentMethod(parentHandle);
            }

        }

        /// <summary>
        /// Creates a forwarder method that can be used to call the Show()
        /// method of a DialogHostComponent from a different module or library.
        /// </summary>
        /// <param name="dialogHost">Dialog host to forward method to.</param>
        /// <returns>The show forwarder Func.</returns>
        public static Func<Func<IntPtr, bool>, bool> CreateShowDialogForwarder(IDialogHost dialogHost) {
            if (dialogHost == null) {
                throw new ArgumentNullException("dialogHost");
            }
            // The returned Func has the same shape as the showComponent argument of
            // DialogHostProxy.
            return x => dialogHost.ShowDialog(new DialogHostComponentProxy(x));
        }
    }
}
