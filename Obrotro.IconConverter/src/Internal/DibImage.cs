/*
 * Converts between the image data of an icon and 32 bpp ARGB bitmaps. Decode hands PNG data to
 * GDI+. It parses a bitmap image by hand: the header, the colour table, the bottom-up XOR rows,
 * and then the 1 bpp AND mask. Encode writes that same layout back at a lower depth, starting from
 * a header made by BitmapInfoHeader.Create. Copy draws any image into a new ARGB bitmap of a
 * chosen size, and Nearest maps each pixel Encode writes to a palette index.
 */
namespace Obrotro.IconConverter.Internal
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Obrotro.IconConverter.ImageProcessing;

    /// <summary>
    /// Turns icon images into 32 bpp ARGB bitmaps and back into icon images of a given depth.
    /// </summary>
    internal static class DibImage
    {
        /// <summary>
        /// Decodes a PNG or bitmap icon image (1, 4, 8, 24 or 32 bpp). Without alpha values, the AND
        /// mask gives the transparent pixels.
        /// </summary>
        public static Bitmap Decode(IconDirEntry entry)
        {
            if (entry.IsPng)
            {
                using (var stream = new MemoryStream(entry.Data))
                using (var png = new Bitmap(stream))
                {
                    // A Bitmap made from a stream needs that stream for as long as it lives. The
                    // PNG is therefore redrawn into an independent bitmap before both are
                    // disposed. The size is unchanged, so Copy sets no interpolation.
                    return Copy(png, png.Size);
                }
            }

            var data = entry.Data;
            var headerSize = BitConverter.ToInt32(data, 0);
            var width = BitConverter.ToInt32(data, 4);
            // The height field covers the XOR rows and the AND mask together, so it is halved. For
            // example, a 32x32 image stores 64.
            var height = BitConverter.ToInt32(data, 8) / 2;
            var bpp = BitConverter.ToInt16(data, 14);
            if (bpp != 1 && bpp != 4 && bpp != 8 && bpp != 24 && bpp != 32)
            {
                throw new NotSupportedException("Icon images of " + bpp + " bits per pixel are not supported.");
            }

            var colorsUsed = BitConverter.ToInt32(data, 32);
            // The colour table has 4 bytes per entry and only exists up to 8 bpp. A count of zero
            // means the full 1 << bpp entries. For example, 4 bpp with colorsUsed 0 gives 16 × 4 =
            // 64 bytes.
            var paletteSize = bpp > 8 ? 0 : (colorsUsed != 0 ? colorsUsed : 1 << bpp) * 4;
            var xorOffset = headerSize + paletteSize;
            // Rows are padded to whole 32-bit words. For example, width 20 at 4 bpp is 80 bits, so
            // (80 + 31) / 32 × 4 = 12 bytes.
            var xorStride = ((width * bpp) + 31) / 32 * 4;
            var andOffset = xorOffset + (xorStride * height);
            // The AND mask uses 1 bit per pixel with the same padding, so width 20 gives 4 bytes
            // per row.
            var andStride = (width + 31) / 32 * 4;

            var pixels = new int[width * height];
            var hasAlpha = false;
            for (var y = 0; y < height; y++)
            {
                /* rows are stored bottom-up */
                var row = xorOffset + ((height - 1 - y) * xorStride);
                for (var x = 0; x < width; x++)
                {
                    int argb;
                    if (bpp == 32)
                    {
                        argb = BitConverter.ToInt32(data, row + (x * 4));
                        // A single pixel with a nonzero alpha marks the image as carrying alpha,
                        // and then the AND mask is ignored.
                        hasAlpha |= (argb >> 24) != 0;
                    }
                    else if (bpp == 24)
                    {
                        // Pixels are stored in B, G, R byte order. Alpha stays 0 here, and the
                        // mask pass below, which always runs for 24 bpp, makes the pixel opaque or
                        // clears it.
                        argb = data[row + (x * 3)] | (data[row + (x * 3) + 1] << 8) | (data[row + (x * 3) + 2] << 16);
                    }
                    else
                    {
                        var bit = x * bpp;
                        // The leftmost pixel sits in the highest bits of a byte. For example, at 4
                        // bpp, x = 3 gives bit 12, which is byte 1, shift 8 − 4 − 4 = 0, mask 15,
                        // so the low nibble.
                        var index = (data[row + (bit / 8)] >> (8 - bpp - (bit % 8))) & ((1 << bpp) - 1);
                        // Table entries are B, G, R and one spare byte, so masking with 0xFFFFFF
                        // keeps only the colour and leaves alpha 0 for the mask pass.
                        argb = BitConverter.ToInt32(data, headerSize + (index * 4)) & 0xFFFFFF;
                    }

                    pixels[(y * width) + x] = argb;
                }
            }

            if (!hasAlpha)
            {
                for (var y = 0; y < height; y++)
                {
                    var row = andOffset + ((height - 1 - y) * andStride);
                    for (var x = 0; x < width; x++)
                    {
                        // A set mask bit makes the pixel fully transparent; otherwise alpha is
                        // forced to 0xFF. If the mask bytes run past the end of the data, the
                        // pixel counts as opaque.
                        var transparent = row + (x / 8) < data.Length && ((data[row + (x / 8)] >> (7 - (x % 8))) & 1) != 0;
                        pixels[(y * width) + x] = transparent ? 0 : pixels[(y * width) + x] | unchecked((int)0xFF000000);
                    }
                }
            }

            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (var y = 0; y < height; y++)
                {
                    // Each row is copied to Scan0 + y × Stride, which keeps the copy correct even
                    // when Stride is not width × 4.
                    Marshal.Copy(pixels, y * width, bitmapData.Scan0 + (y * bitmapData.Stride), width);
                }
            }
            finally
            {
                // Unlocking in finally keeps the bitmap usable even if a row copy throws.
                bitmap.UnlockBits(bitmapData);
            }

            return bitmap;
        }

        /// <summary>
        /// Writes the bitmap as an icon image of bpp 1, 4, 8 or 24: 4 bpp uses the fixed VGA colours,
        /// 1 and 8 bpp the optimal palette of the opaque pixels. Pixels less than half opaque go to
        /// the AND mask.
        /// </summary>
        public static byte[] Encode(Bitmap bitmap, short bpp)
        {
            var width = bitmap.Width;
            var height = bitmap.Height;
            // The colour table is taken to start at BitmapInfoLength in this array, and that is
            // where the quantized colours are written.
            var header = BitmapInfoHeader.Create(bitmap.Size, bpp);
            Color[] palette = null;
            if (bpp <= 8)
            {
                if (bpp != 4)
                {
                    // For 1 and 8 bpp, the table is overwritten with the quantized colours in B,
                    // G, R order, and each entry's fourth byte is left as Create set it.
                    var colors = OctreeQuantizer.FindOptimalPalette(new Bitmap(bitmap), bpp);
                    for (var i = 0; i < colors.Length; i++)
                    {
                        header[BitmapInfoHeader.BitmapInfoLength + (i * 4)] = colors[i].B;
                        header[BitmapInfoHeader.BitmapInfoLength + (i * 4) + 1] = colors[i].G;
                        header[BitmapInfoHeader.BitmapInfoLength + (i * 4) + 2] = colors[i].R;
                    }
                }

                // The palette is read back from the table instead of from colors, so 4 bpp and the
                // quantized depths share one lookup. It has 1 << bpp entries, for example 256 at 8
                // bpp.
                palette = Enumerable.Range(0, 1 << bpp).Select(i => Color.FromArgb(
                    header[BitmapInfoHeader.BitmapInfoLength + (i * 4) + 2],
                    header[BitmapInfoHeader.BitmapInfoLength + (i * 4) + 1],
                    header[BitmapInfoHeader.BitmapInfoLength + (i * 4)])).ToArray();
            }

            var xorStride = ((width * bpp) + 31) / 32 * 4;
            var andStride = (width + 31) / 32 * 4;
            var xor = new byte[xorStride * height];
            var and = new byte[andStride * height];
            for (var y = 0; y < height; y++)
            {
                var row = (height - 1 - y) * xorStride;
                for (var x = 0; x < width; x++)
                {
                    var color = bitmap.GetPixel(x, y);
                    // Alpha is reduced to one bit: 127 goes to the mask and 128 is drawn opaque. A
                    // masked pixel keeps zero bytes in the XOR rows.
                    if (color.A < 128)
                    {
                        // Bit order matches Decode, highest bit first. For example, x = 9 sets
                        // 0x40 in byte 1 of the mask row.
                        and[((height - 1 - y) * andStride) + (x / 8)] |= (byte)(0x80 >> (x % 8));
                        continue;
                    }

                    if (palette == null)
                    {
                        xor[row + (x * 3)] = color.B;
                        xor[row + (x * 3) + 1] = color.G;
                        xor[row + (x * 3) + 2] = color.R;
                    }
                    else
                    {
                        var bit = x * bpp;
                        // Indices are ORed into bytes that start at zero, using the same shift
                        // that Decode reads back.
                        xor[row + (bit / 8)] |= (byte)(Nearest(palette, color) << (8 - bpp - (bit % 8)));
                    }
                }
            }

            // The order header and table, then XOR rows, then AND mask is the layout Decode
            // expects.
            return header.Concat(xor).Concat(and).ToArray();
        }

        /// <summary>
        /// A 32 bpp ARGB copy of the image at the given size.
        /// </summary>
        public static Bitmap Copy(Image image, Size size)
        {
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(result))
            {
                if (size != image.Size)
                {
                    // Bicubic filtering is set only when scaling; a same-size copy is a plain
                    // draw.
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                }

                // The image is stretched to fill the whole rectangle without keeping its aspect
                // ratio, so 48x32 drawn at 32x32 is squeezed.
                graphics.DrawImage(image, new Rectangle(Point.Empty, size));
            }

            return result;
        }

        private static int Nearest(Color[] palette, Color color)
        {
            var best = 0;
            var bestDistance = int.MaxValue;
            for (var i = 0; i < palette.Length; i++)
            {
                var r = palette[i].R - color.R;
                var g = palette[i].G - color.G;
                var b = palette[i].B - color.B;
                // This is the squared RGB distance, and alpha is ignored. The strict < keeps the
                // lower index on ties. For example, with black and white, (100, 100, 100) scores
                // 30000 against 72075 and picks black.
                var distance = (r * r) + (g * g) + (b * b);
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }

            return best;
        }
    }
}
