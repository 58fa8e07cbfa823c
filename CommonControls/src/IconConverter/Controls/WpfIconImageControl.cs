/*
 * Shows icon bytes as an image whose pixel size follows the control's own layout size at the
 * current screen DPI. Icon bytes come either straight from IconData or from IconId, which looks up
 * embedded resource data and writes it into IconData. That write triggers a forced re-render.
 * Layout size changes re-render only when the computed pixel size differs from the one last
 * rendered. Screen bit depth and DPI are static and shared by every instance: they are read once
 * by the static constructor and read again whenever display settings change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Obrotro.Console.Common.IconConverter;
using Image = System.Windows.Controls.Image;
using Size = System.Drawing.Size;

namespace Obrotro.Console.CommonControls.IconConverter.Controls
{
    public class WpfIconImageControl : Image
    {
        /// <summary>
        /// Any change to this property forces a re-render in OnPropertyChanged, even when the pixel
        /// size is unchanged.
        /// </summary>
        public static readonly DependencyProperty IconDataProperty =
            DependencyProperty.Register("IconData", typeof (IEnumerable<byte>), typeof (WpfIconImageControl));

        /// <summary>
        /// Setting this replaces IconData with the matching embedded resource data, and a null
        /// value clears IconData.
        /// </summary>
        public static readonly DependencyProperty IconIdProperty =
            DependencyProperty.Register("IconId", typeof (Enum), typeof (WpfIconImageControl));

        /// <summary>
        /// Screen values written only by GetDisplayProperties and read by every instance when it
        /// builds its image.
        /// </summary>
        private static short _displayBpp;
        private static float _dpiX;
        private static float _dpiY;
        /// <summary>
        /// Starts as Size.Empty (0 x 0). WinFormsSize never returns less than 4 x 4, so the first
        /// non-forced render always runs.
        /// </summary>
        private Size _lastRenderedSize = Size.Empty;

        public WpfIconImageControl()
        {
            // A layout resize renders again only if the pixel size really changed.
            SizeChanged += OnSizeChanged;
        }

        public IEnumerable<byte> IconData
        {
            get { return (IEnumerable<byte>) GetValue(IconDataProperty); }
            set { SetValue(IconDataProperty, value); }
        }

        public Enum IconId
        {
            get { return (Enum)GetValue(IconIdProperty); }
            set { SetValue(IconIdProperty, value); }
        }

        /// <summary>
        /// Returns null when there is no data, and passes a byte[] through unchanged. Any other
        /// sequence is materialised with ToArray.
        /// </summary>
        private byte[] IconDataArray
        {
            get
            {
                IEnumerable<byte> data = IconData;
                if (data == null)
                    return null;

                return (data as byte[]) ?? data.ToArray();
            }
        }

        /// <summary>
        /// Converts the WPF size, in 1/96-inch units, to screen pixels and clamps each side to
        /// 4..256. Example: a width of 32 at 144 DPI gives 32*144/96 = 48, while 300 at 96 DPI
        /// gives 256. Before layout, ActualWidth/ActualHeight are 0, so the explicit Width/Height
        /// is used instead.
        /// </summary>
        private Size WinFormsSize
        {
            get
            {
                double width = ActualWidth == 0 ? Width : ActualWidth;
                int calcWidth = (int)(width*_dpiX/96);
                calcWidth = Math.Min(calcWidth, 256);
                calcWidth = Math.Max(calcWidth, 4);
                
                double height = ActualHeight == 0 ? Height : ActualHeight;
                int calcHeight = (int)(height * _dpiY / 96);
                calcHeight = Math.Min(calcHeight, 256);
                calcHeight = Math.Max(calcHeight, 4);

                return new Size(calcWidth, calcHeight);
            }
        }

        private void RecreateImage(bool force)
        {
            Size size = WinFormsSize;
            // A size change that maps to the same pixel size is skipped; a data change passes
            // force = true.
            if (!force && size == _lastRenderedSize)
                return;

            // Recorded before conversion, so a conversion that throws still counts as rendered at
            // this size.
            _lastRenderedSize = size;

            byte[] data = IconDataArray;
            // With no data the image is cleared. Otherwise the bytes are converted at the current
            // pixel size and screen bit depth.
            Source = data != null ? data.ToBitmapSource(WinFormsSize, _displayBpp, ConversionMode.Closest) : null;
        }

        /// <summary>
        /// Rendering errors are swallowed here. If the conversion throws, Source keeps its previous
        /// value.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == IconDataProperty)
            {
                try
                {
                    RecreateImage(true);
                }
                catch (Exception)
                {
                }
            }
            else if (e.Property == IconIdProperty)
            {
                Enum iconId = IconId;
                // Assigning IconData re-enters this method through IconDataProperty, and that path
                // does the rendering.
                IconData = (iconId!=null)?EmbeddedResources.GetEmbeddedResource(IconId).GetResourceData():null;
            }

            base.OnPropertyChanged(e);
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RecreateImage(false);
        }

        /// <summary>
        /// Runs before the first instance exists. Later display changes refresh the shared values,
        /// but existing images pick them up only on their next size or data change.
        /// </summary>
        static WpfIconImageControl()
        {
            GetDisplayProperties();
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += delegate { GetDisplayProperties(); };
        }

        private static void GetDisplayProperties()
        {
            // IntPtr.Zero requests the whole screen's device context. Inside the static
            // constructor, an exception thrown here surfaces as a TypeInitializationException.
            IntPtr dc = NativeMethods.GetDC(IntPtr.Zero);
            if (dc == IntPtr.Zero)
                throw new Win32Exception();

            try
            {
                int numPlanes = NativeMethods.GetDeviceCaps(dc, NativeMethods.DeviceCap.PLANES);
                // With more than one colour plane the depth is 2^planes (4 planes gives 16).
                // Otherwise it is the bits per pixel, e.g. 1 plane with BITSPIXEL 32 gives 32.
                _displayBpp = (short)(numPlanes > 1
                    ? (1 << numPlanes)
                    : NativeMethods.GetDeviceCaps(dc, NativeMethods.DeviceCap.BITSPIXEL));

                // A Graphics object wrapped around the screen context supplies the DPI values, and
                // disposing it leaves the context itself to ReleaseDC.
                using (Graphics graphics = Graphics.FromHdc(dc))
                {
                    _dpiX = graphics.DpiX;
                    _dpiY = graphics.DpiY;
                }
            }
            finally
            {
                // Always runs, so the screen context is returned even when a query throws.
                NativeMethods.ReleaseDC(IntPtr.Zero, dc);
            }
        }

        /// <summary>
        /// Win32 calls used only to read screen capabilities.
        /// </summary>
        private static class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern IntPtr GetDC(IntPtr hWnd);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            public static extern int GetDeviceCaps(IntPtr hdc, DeviceCap nIndex);

            /// <summary>
            /// GetDeviceCaps index values for the two capabilities queried.
            /// </summary>
            public enum DeviceCap : int
            {
                BITSPIXEL = 12,
                PLANES = 14,
            }
        }
    }
}
