/*
 * Wraps a Win32 window handle to enable or disable the window and to set or clear its minimize
 * box, maximize box and system menu style bits. Each instance operation first checks the handle
 * with NativeMethods.IsWindow and, when that check fails, does nothing or reports false. Static
 * factories wrap a WPF Window, or enumerate the visible, enabled top-level windows of the current
 * thread or of every thread in the process. SetEnabled(IEnumerable) applies one enabled state to
 * such a list.
 */
namespace Obrotro.Console.CommonControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using Obrotro.Console.Common;

    using global::System.Windows;
    using global::System.Windows.Interop;

    public class NativeWindow
    {
        private readonly IntPtr handle;

        private NativeWindow(IntPtr handle)
        {
            this.handle = handle;
        }

        private NativeWindow(Window window)
        {
            // WindowInteropHelper.Handle is zero until the WPF window's native source exists; a
            // wrapper built before then has every operation skipped by the IsWindow check.
            this.handle = new WindowInteropHelper(window).Handle;
        }

        public void SetEnabled(bool enabled)
        {
            if (!this.IsWindow)
            {
                return;
            }

            NativeMethods.EnableWindow(this.handle, enabled);
        }

        public bool MinimizeBox
        {
            get
            {
                return this.HasStyleFlags(NativeMethods.WS_MINIMIZEBOX);
            }

            set
            {
                this.SetStyleFlags(value, NativeMethods.WS_MINIMIZEBOX);
            }
        }

        public bool MaximizeBox
        {
            get
            {
                return this.HasStyleFlags(NativeMethods.WS_MAXIMIZEBOX);
            }

            set
            {
                this.SetStyleFlags(value, NativeMethods.WS_MAXIMIZEBOX);
            }
        }

        public bool SysMenu
        {
            get
            {
                return this.HasStyleFlags(NativeMethods.WS_SYSMENU);
            }

            set
            {
                this.SetStyleFlags(value, NativeMethods.WS_SYSMENU);
            }
        }

        /// <summary>
        /// True only when every bit in flags is set, not just some of them; false for an invalid
        /// handle.
        /// </summary>
        private bool HasStyleFlags(int flags)
        {
            if (!this.IsWindow)
            {
                return false;
            }

            var windowStyle = NativeMethods.GetWindowLong(this.handle, NativeMethods.GWL_STYLE);
            return ((windowStyle & flags) == flags);
        }

        /// <summary>
        /// Read-modify-write of the style word: OR adds the bits, AND with the complement clears
        /// them, and all other style bits stay as read.
        /// </summary>
        private void SetStyleFlags(bool set, int flags)
        {
            if (!this.IsWindow)
            {
                return;
            }

            var windowStyle = NativeMethods.GetWindowLong(this.handle, NativeMethods.GWL_STYLE);
            windowStyle = set
                ? windowStyle | flags
                : windowStyle & ~flags;
            NativeMethods.SetWindowLong(this.handle, NativeMethods.GWL_STYLE, windowStyle);
        }

        private bool IsWindow
        {
            get
            {
                return NativeMethods.IsWindow(this.handle);
            }
        }

        public static NativeWindow GetWindowFromWpf(Window window)
        {
            return new NativeWindow(window);
        }

        public static IList<NativeWindow> GetEnabledThreadWindows()
        {
            return GetEnabledWindows(NativeMethods.GetCurrentThreadId());
        }

        /// <summary>
        /// Takes the process's thread list once and gathers each thread's windows in turn, so the
        /// result is grouped by thread.
        /// </summary>
        public static IList<NativeWindow> GetAllEnabledWindows()
        {
            var process = Process.GetCurrentProcess();
            var processThreads = process.Threads;

            IList<NativeWindow> enabledWindows = new List<NativeWindow>();

            foreach (ProcessThread processThread in processThreads)
            {
                var threadEnabledWindows = GetEnabledWindows(processThread.Id);
                enabledWindows.AddRange(threadEnabledWindows);
            }

            return enabledWindows;
        }

        private static IList<NativeWindow> GetEnabledWindows(int threadId)
        {
            var windows = new List<NativeWindow>();

            // EnumThreadWindows calls the lambda synchronously for each top-level window of the
            // thread, so the list is complete when it returns. Returning true keeps the
            // enumeration going, and only windows that are both visible and enabled are kept.
            NativeMethods.EnumThreadWindows(
                threadId,
                (hWnd, lparam) =>
                    {
                        if (NativeMethods.IsWindowVisible(hWnd) && NativeMethods.IsWindowEnabled(hWnd))
                        {
                            windows.Add(new NativeWindow(hWnd));
                        }

                        return true;
                    },
                IntPtr.Zero);

            return windows;
        }

        /// <summary>
        /// Each window runs its own IsWindow check, so a handle whose window is gone is skipped
        /// without stopping the loop.
        /// </summary>
        public static void SetEnabled(IEnumerable<NativeWindow> windows, bool enabled)
        {
            foreach (var window in windows)
            {
                window.SetEnabled(enabled);
            }
        }
    }
}
