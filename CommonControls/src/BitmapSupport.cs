using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Obrotro.Console.Common.IconConverter;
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

        /// <summary>
        /// Converts icon file data to a <see cref="BitmapSource"/> of the given size and colour
        /// depth, choosing the icon image as the mode says.
        /// </summary>
        public static BitmapSource ToBitmapSource(this byte[] iconData, SysDraw.Size size, short bpp, ConversionMode mode)
        {
            using (var bitmap = global::Obrotro.IconConverter.IconFile.ToBitmap(iconData, size, bpp, mode))
            {
                return bitmap.ToBitmapSource();
            }
        }
    }
}
