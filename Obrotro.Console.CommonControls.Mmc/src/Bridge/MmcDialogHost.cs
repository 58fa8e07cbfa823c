/*
 * Gives callers one entry point for modal WPF windows, Windows Forms dialogs, common dialogs and
 * handle-based components over the MMC console, forwarding each to a single MmcDialogHelper and
 * answering false for all of them once shutdown starts.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.Common;
using Microsoft.ManagementConsole.Advanced;
using Microsoft.Practices.Unity;
using Form = System.Windows.Forms.Form;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Window = System.Windows.Window;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	/// <summary>
	/// Wraps MmcDialogHelper and refuses new dialogs once Shutdown has been called.
	/// </summary>
	public class MmcDialogHost : IDialogHost
	{
		public MmcDialogHost(IUnityContainer container, Microsoft.ManagementConsole.Advanced.Console console)
		{
			// The helper checks both arguments, so a null console or container throws
			// ArgumentNullException here.
			_helper = new MmcDialogHelper(console, container);
		}

        public void Shutdown()
        {
			// Irreversible: after this every ShowDialog returns false without showing anything,
			// and nothing resets the flag.
			_isShuttingDown = true;
        }

        public bool ShowDialog(Window dialog)
        {
            return _isShuttingDown ? false : _helper.ShowDialog(dialog);
        }

        public bool ShowDialog(Form dialog)
        {
            return _isShuttingDown ? false : _helper.ShowDialog(dialog);
        }

        public bool ShowDialog(System.Windows.Forms.CommonDialog dialog)
        {
            return _isShuttingDown ? false : _helper.ShowDialog(dialog);
        }

        public bool ShowDialog(IDialogHostComponent component)
        {
            // Show receives the hidden host form's handle, and its return value becomes the
            // result; component is only dereferenced when not shutting down.
            return _isShuttingDown ? false : _helper.ShowDialog(component.Show);
        }

		private readonly MmcDialogHelper _helper;
        private bool _isShuttingDown;
    }
}
