// Stand-in for Obrotro.Windows.CtxMessageBox (the company's message box dialog of its Windows toolkit, which
// can't be had): a WinForms CommonDialog that shows its text with the standard Windows message box.
using System;
using System.Windows.Forms;

namespace Obrotro.Windows
{
    public enum CtxMessageBoxIcon
    {
        Error,
        Warning
    }

    public enum CtxMessageBoxButton
    {
        OK
    }

    public class CtxMessageBox : CommonDialog
    {
        public string Caption { get; set; }

        public string Text { get; set; }

        public CtxMessageBoxIcon Icon { get; set; }

        public CtxMessageBoxButton Buttons { get; set; }

        /// <summary>Shows the box over the given window (none when zero); true when it was closed with OK.</summary>
        public bool Show(IntPtr owner)
        {
            return RunDialog(owner);
        }

        public override void Reset()
        {
            Caption = null;
            Text = null;
            Icon = CtxMessageBoxIcon.Error;
            Buttons = CtxMessageBoxButton.OK;
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            var icon = Icon == CtxMessageBoxIcon.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            IWin32Window owner = hwndOwner == IntPtr.Zero ? null : new Owner(hwndOwner);
            return MessageBox.Show(owner, Text, Caption, MessageBoxButtons.OK, icon) == DialogResult.OK;
        }

        private sealed class Owner : IWin32Window
        {
            internal Owner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
