/*
 * Declares the user32, kernel32 and gdi32 calls the controls use: reading and changing window
 * style bits, enabling and enumerating a thread's windows, reading the screen reader setting and
 * freeing GDI objects. The constants are the Win32 values these calls take.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// The user32 and gdi32 functions the controls call.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Index for GetWindowLong and SetWindowLong that selects the window style; the WS_ flags
        /// below are bits within that value.
        /// </summary>
        internal const int GWL_STYLE = -16;
        internal const int WS_MAXIMIZEBOX = 0x00010000;
        internal const int WS_MINIMIZEBOX = 0x00020000;
        internal const int WS_SYSMENU = 0x00080000;
        /// <summary>
        /// ScreenReader passes this action to SystemParametersInfo, which writes the answer into
        /// its ref bool argument.
        /// </summary>
        internal const int SPI_GETSCREENREADER = 0x0046;

        /// <summary>
        /// Returning true lets EnumThreadWindows go on to the next window; returning false stops
        /// the enumeration.
        /// </summary>
        internal delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// SetLastError lets a caller read Marshal.GetLastWin32Error when the result is zero, since
        /// zero can also be a real style value.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool EnableWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool bEnable);

        /// <summary>
        /// Gives the thread id that EnumThreadWindows takes as its first argument.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern int GetCurrentThreadId();

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool EnumThreadWindows(int dwThreadId, EnumThreadWindowsCallback lpfn, IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SystemParametersInfo(int uiAction, int uiParam, [MarshalAs(UnmanagedType.Bool)] ref bool pvParam, int fWinIni);

        /// <summary>
        /// Releases a GDI object handle, such as one taken from a bitmap, and returns false if the
        /// handle could not be freed.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool DeleteObject(IntPtr hObject);
    }
}
