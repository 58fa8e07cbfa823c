/*
 * Shows WPF windows, Windows Forms forms, common dialogs and custom components modally, parented
 * either to a Windows Forms owner or to the window that contains a WPF visual, and reduces each
 * dialog outcome to a bool. The owner is looked up at each show: an explicit Windows Forms parent
 * wins, then the visual's WPF Window, then the native handle of the HwndSource presenting the
 * visual. If none is found, a WPF dialog is shown without an owner and the Forms-based paths get a
 * zero handle.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace Obrotro.Console.CommonControls.DialogHost
{
    public class DefaultDialogHost : IDialogHost
    {
        /// <summary>
        /// Adapts a raw window handle to the Windows Forms owner interface so that Form and
        /// CommonDialog can take a handle found through WPF.
        /// </summary>
        private class Win32Window : IWin32Window
        {
            #region IWin32Window Members

            public IntPtr Handle { get; private set; }

            #endregion

            public Win32Window(IntPtr handle)
            {
                Handle = handle;
            }
        }

        private readonly Visual _visual;
        private readonly IWin32Window _winFormsParent;

        public DefaultDialogHost(Visual visual)
        {
            _visual = visual;
        }

        public DefaultDialogHost(IWin32Window parent)
        {
            _winFormsParent = parent;
        }

        #region public

        public bool ShowDialog(Window dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            if (_winFormsParent != null)
            {
                // A WPF dialog cannot take a Forms window as its Owner, so the native handle is
                // set through the interop helper instead.
                new WindowInteropHelper(dialog).Owner = _winFormsParent.Handle;
            }
            else if (_visual != null)
            {
                Window dependentWindow = Window.GetWindow(_visual);

                if (dependentWindow != null)
                {
                    dialog.Owner = dependentWindow;
                }
                else
                {
                    // No WPF Window contains the visual, as when it is hosted in a non-WPF window,
                    // so the handle of its presenting source is used.
                    var source = (HwndSource)PresentationSource.FromVisual(_visual);

                    if (source != null)
                    {
                        new WindowInteropHelper(dialog).Owner = source.Handle;
                    }
                }
            }

            // The handler runs once the dialog has loaded, raising it above other windows before
            // the user interacts; it is attached on every call, to the dialog passed in.
            dialog.Loaded += BringToTop;
            bool? dialogResult = dialog.ShowDialog();
            // Only an explicit true result is reported as true; null and false both give false.
            return dialogResult != null && dialogResult.Value;
        }

        private static void BringToTop(object sender, RoutedEventArgs e)
        {
            var win = sender as Window;
            if (win != null)
            {
                if (win.WindowState == WindowState.Minimized)
                {
                    win.WindowState = WindowState.Normal;
                }

                // Set Topmost to true pro programatically to force it on top. This prevents it from "falling behind" when different dialogs and windows are
                // opened and closed.
                win.Topmost = true;

                win.Activate();
                win.Focus();

                // We need to reset Topmost to false after we've forced it on top, otherwise it stays Topmost, thus "breaking" the proper order and layering of windows.
                win.Topmost = false;
            }
        }

        public bool ShowDialog(Form dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            DialogResult dialogResult
                = dialog.ShowDialog(GetParentWindow());

            // Only OK and Yes count as acceptance; Cancel, No, Abort and any other result give
            // false.
            return dialogResult == DialogResult.OK
                   || dialogResult == DialogResult.Yes;
        }

        public bool ShowDialog(System.Windows.Forms.CommonDialog dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            DialogResult dialogResult
                = dialog.ShowDialog(GetParentWindow());

            return dialogResult == DialogResult.OK
                   || dialogResult == DialogResult.Yes;
        }

        public bool ShowDialog(IDialogHostComponent component)
        {
            if (component == null)
            {
                throw new ArgumentNullException("component");
            }

            return component.Show(GetParentHandle());
        }

        #endregion

        #region private

        private IWin32Window GetParentWindow()
        {
            // A Forms parent is used directly; otherwise the handle resolved from the visual is
            // wrapped, and that handle may be IntPtr.Zero.
            return _winFormsParent ?? new Win32Window(GetParentHandle());
        }

        private IntPtr GetParentHandle()
        {
            if (_winFormsParent != null)
            {
                return _winFormsParent.Handle;
            }

            if (_visual == null)
            {
                return IntPtr.Zero;
            }

            Window dependentWindow = Window.GetWindow(_visual);

            if (dependentWindow != null)
            {
                return new WindowInteropHelper(dependentWindow).Handle;
            }

            var source = (HwndSource)PresentationSource.FromVisual(_visual);

            if (source != null)
            {
                return source.Handle;
            }

            return IntPtr.Zero;
        }

        #endregion
    }
}
