/*
 * Implements IDialogHost by passing each ShowDialog overload to a delegate supplied at
 * construction, so the actual showing happens wherever those delegates point. The constructor
 * rejects every null delegate, so each overload always has a target.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace Obrotro.Console.CommonControls.DialogHost {
    public class DialogHostProxy : IDialogHost {
        private readonly Func<Window, bool> _showWindow;
        private readonly Func<Form, bool> _showForm;
        private readonly Func<System.Windows.Forms.CommonDialog, bool> _showCommonDialog;
        private readonly Func<Func<IntPtr, bool>, bool> _showComponent;

        public DialogHostProxy(
                               Func<Window, bool> showWindow,
                               Func<Form, bool> showForm,
                               Func<System.Windows.Forms.CommonDialog, bool> showCommonDialog,
                               Func<Func<IntPtr, bool>,bool> showComponent) {
            // All four checks run before any field is assigned.
            if (showWindow == null) throw new ArgumentNullException("showWindow");
            if (showForm == null) throw new ArgumentNullException("showForm");
            if (showCommonDialog == null) throw new ArgumentNullException("showCommonDialog");
            if (showComponent == null) throw new ArgumentNullException("showComponent");

            _showWindow = showWindow;
            _showForm = showForm;
            _showCommonDialog = showCommonDialog;
            _showComponent = showComponent;
        }

        #region IDialogHost Members

        /// <summary>
        /// Each overload returns exactly what its delegate returns; the proxy adds nothing to the
        /// dialog result.
        /// </summary>
        public bool ShowDialog(Window dialog) {
            return _showWindow(dialog);
        }

        public bool ShowDialog(Form dialog) {
            return _showForm(dialog);
        }

        public bool ShowDialog(System.Windows.Forms.CommonDialog dialog) {
            return _showCommonDialog(dialog);
        }

        /// <summary>
        /// The component travels as its Show method group, a Func&lt;IntPtr, bool&gt; taking the
        /// parent handle. This is the same shape
        /// DialogHostComponentHelper.CreateShowDialogForwarder accepts and wraps back into an
        /// IDialogHostComponent on the receiving side.
        /// </summary>
        public bool ShowDialog(IDialogHostComponent component) {
            return _showComponent(component.Show);
        }

        #endregion
    }
}
