using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using SysDraw = System.Drawing;

namespace Obrotro.Console.CommonControls
{
    internal static class BitmapSupport
    {
        /// <summary>
        /// Converts a <see cref="System.Drawing.Bitmap"/> to a <see cref="BitmapSource"/>
        /// </summary>
        /// <param name="source">The bitmap.</param>
        /// <returns>The bitmap source, or null if a Win32 exception occurred</returns>
        public static BitmapSource ToBitmapSource(this SysDraw.Bitmap source)
        {
            // GetHbitmap creates a GDI handle that this method owns. The finally block frees it on
            // every path: success, a Win32Exception turned into null, or any other exception.
            var hBitmap = source.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(
                           hBitmap,
                           IntPtr.Zero,
                           System.Windows.Int32Rect.Empty,
                           BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Win32Exception)
            {
                return null;
            }
            finally
            {
                NativeMethods.DeleteObject(hBitmap);
            }
        }
    }
}
