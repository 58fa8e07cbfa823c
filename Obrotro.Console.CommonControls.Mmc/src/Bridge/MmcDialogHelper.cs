/*
 * Shows WPF windows, Windows Forms dialogs, common dialogs and handle-based callbacks as modal
 * dialogs of the MMC console. Forms and common dialogs go straight to Console.ShowDialog. The
 * other two paths open a hidden, zero-size borderless Form through the console, do the real work
 * from that form's Load handler, and then close it. The WPF path parents the window to the hidden
 * form's owner. If that owner is maximized, it temporarily sets the owner's normal position to its
 * current rectangle and restores it after the dialog closes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.ManagementConsole.Advanced;
using Microsoft.Practices.Unity;
using Form = System.Windows.Forms.Form;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "FxCop doesn't see that the anonymous delegate completes before the form is disposed within the ShowDialog method")]
	public sealed class MmcDialogHelper
	{
		public MmcDialogHelper(Microsoft.ManagementConsole.Advanced.Console console, IUnityContainer container)
		{
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}

			if (console == null)
			{
				throw new ArgumentNullException("console");
			}

			_container = container;
			Console = console;
		}

		public Microsoft.ManagementConsole.Advanced.Console Console { get; private set; }

		public bool ShowDialog(Window dialog)
		{
			using (var wpfHost = new Form())
			{
				wpfHost.FormBorderStyle	= FormBorderStyle.None;
				wpfHost.Location		= Point.Empty;
				wpfHost.ShowIcon		= false;
				wpfHost.Size			= Size.Empty;
				wpfHost.ShowInTaskbar	= false;
				wpfHost.StartPosition	= FormStartPosition.CenterParent;
				wpfHost.AllowTransparency = true;
				// Zero opacity with transparency allowed keeps the host form invisible while its
				// Load handler runs.
				wpfHost.Opacity = 0;
				wpfHost.Visible			= false;
				wpfHost.Load	      	+= (localSender, localEventArgs) => ShowWpfWindow(dialog, wpfHost);
				ShowDialogInternal(wpfHost);
				// Tag holds the WPF dialog's bool? result, stored before the host closed. Null and
				// false both give false.
				var dialogResult =		(bool?)wpfHost.Tag;
				return dialogResult != null && dialogResult.Value;
			}
		}

		private void ShowWpfWindow(Window dialog, Form wpfHost)
		{
			// GW_OWNER returns the hidden form's owner window, which becomes the WPF dialog's
			// owner and the window whose placement is adjusted.
			nint parent = UnsafeNativeMethods.GetWindow(new HandleRef(this, wpfHost.Handle), UnsafeNativeMethods.GW_OWNER);

			// Microsoft Console applications default to having the main window 
			// mostly off screen (to the left potion of the screen), with
			// the result pane slightly wider than the screen
			//
			// To compensate for this, we pretend the window is not maximized
			var windowPlacement = GetWindowPlacement(parent);
			var restorePositionRequired = false;
			var oldPosition = windowPlacement.normalPosition;
			// Only a maximized owner is changed. Its normal position becomes the current
			// rectangle, and oldPosition is kept to put it back.
			if (windowPlacement.showCmd == UnsafeNativeMethods.SW_SHOWMAXIMIZED)
			{
				windowPlacement.normalPosition = GetWindowRect(parent);
				SetWindowPlacement(parent, windowPlacement);
				restorePositionRequired = true;
			}

			// The dialog is queued on the Dispatcher registered in the container, so the Load
			// handler returns first. Closing wpfHost inside the callback ends the console's modal
			// wait, and ShowDialog then reads Tag.
			_container.Resolve<Dispatcher>().BeginInvoke(new Action(() =>
			{
				var interopHelper = new WindowInteropHelper(dialog)
				{
					Owner = parent,
				};
				dialog.ShowInTaskbar = false;
				dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				wpfHost.Tag = dialog.ShowDialog();
				wpfHost.Close();

				if (restorePositionRequired)
				{
					windowPlacement.normalPosition = oldPosition;
					SetWindowPlacement(parent, windowPlacement);
				}
			}));
		}

		private void SetWindowPlacement(nint parent, UnsafeNativeMethods.WindowPlacement windowPlacement)
		{
			UnsafeNativeMethods.SetWindowPlacement(new HandleRef(this, parent), ref windowPlacement);
		}

		private UnsafeNativeMethods.Rect GetWindowRect(nint parent)
		{
			var result = new UnsafeNativeMethods.Rect();
			UnsafeNativeMethods.GetWindowRect(new HandleRef(this, parent), ref result);
			return result;
		}

		private UnsafeNativeMethods.WindowPlacement GetWindowPlacement(nint parent)
		{
			var result = new UnsafeNativeMethods.WindowPlacement();
			// GetWindowPlacement requires length to be set to the structure size before the call.
			result.length = Marshal.SizeOf(result);
			UnsafeNativeMethods.GetWindowPlacement(new HandleRef(this, parent), ref result);
			return result;
		}

		public bool ShowDialog(Form dialog)
		{
			var result = ShowDialogInternal(dialog);
			// Only OK and Yes count as success; Cancel, No and all other results give false.
			return result == DialogResult.OK || result == DialogResult.Yes;
		}

		public bool ShowDialog(System.Windows.Forms.CommonDialog dialog)
		{
			var result = ShowDialogInternal(dialog);
			return result == DialogResult.OK || result == DialogResult.Yes;
		}

		public bool ShowDialog(Func<nint, bool> componentShow)
		{
			using (var host = new Form())
			{
				host.FormBorderStyle	= FormBorderStyle.None;
				host.Location			= Point.Empty;
				host.ShowIcon			= false;
				host.Size				= Size.Empty;
				host.ShowInTaskbar		= false;
				host.StartPosition		= FormStartPosition.CenterParent;
				host.Visible			= false;

				var dialogResult		= false;
				host.Load +=
					(localSender, localEventArgs) =>
						{
							// The callback gets the hidden form's handle to use as a parent. If
							// Load never runs, dialogResult stays false.
							dialogResult = componentShow(host.Handle);
							host.Close();
						};

				ShowDialogInternal(host);
				
				return dialogResult;
			}
		}

		private DialogResult ShowDialogInternal(Form form)
		{
			return Console.ShowDialog(form);
		}

		private DialogResult ShowDialogInternal(System.Windows.Forms.CommonDialog dialog)
		{
			return Console.ShowDialog(dialog);
		}

		private readonly IUnityContainer _container;
	}
}
