namespace Obrotro.IconConverter.Internal
{
    using System;
    using System.Drawing;
    using System.IO;
    using Obrotro.IconConverter.Properties;

    internal static class BitmapInfoHeader
    {
        public const int BitmapInfoLength = 40;
        /// <summary>
        /// The fixed 16-colour VGA palette, 4 bytes per entry, written as the colour table for 4
        /// bpp.
        /// </summary>
        private static readonly byte[] _vgaColors =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x80, 0x00, 0x00, 0x80, 0x00, 0x00, 0x00, 0x80, 0x80, 0x00,
            0x80, 0x00, 0x00, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x80, 0x00, 0x00, 0x80, 0x80, 0x80, 0x00,
            0xC0, 0xC0, 0xC0, 0x00, 0x00, 0x00, 0xFF, 0x00, 0x00, 0xFF, 0x00, 0x00, 0x00, 0xFF, 0xFF, 0x00,
            0xFF, 0x00, 0x00, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0xFF, 0x00, 0x00, 0xFF, 0xFF, 0xFF, 0x00
        };

        /* for this implementation, this is always 40 bytes */
        public static byte[] Create(Size size, short bpp)
        {
            // Writes the header and its colour table, so the result is 40 bytes plus the colour
            // table size.
            using (var stream = new MemoryStream(BitmapInfoLength))
            {
                BinaryWriter writer = new NonClosingBinaryWriter(stream);

                writer.Write(BitmapInfoLength);
                writer.Write(size.Width);
                // Icon headers store twice the height to cover the image and its AND mask. A 32x32
                // icon writes 64.
                writer.Write(size.Height << 1);
                writer.Write((short)1);
                writer.Write(bpp);
                // Compression, image size, resolutions and colour counts are all written as zero,
                // 6 DWORDs in total.
                writer.Write(new byte[24]);

                if (bpp == 4)
                {
                    /* 16 VGA colors, which are fixed */
                    writer.Write(_vgaColors);
                }
                else
                {
                    /* Insert dummy color table */
                    writer.Write(new byte[GetColorTableSize(bpp)]);
                }

                return stream.ToArray();
            }
        }

        /* This structure can have optional color table data after it.
         * The layout of the bitmap info header structure is:
         * DWORD   biSize;                            #  Allow room for growth
         * LONG    biWidth;                           #  biWidth is always GetSystemMetrics(SM_CXICON)
         * LONG    biHeight;                          #  biHeight is always 2*GetSystemMetrics(SM_CYICON)
         * WORD    biPlanes;                          #  Always 1
         * WORD    biBitCount;                        #  1,4,8, or 24
         * DWORD   biCompression;                     #  BI_RLE4 format is not supported.
         * DWORD   biSizeImage;                       #  Number of bytes in the XOR bitmap only, not including the AND mask.
         * LONG    biXPelsPerMeter;                   #  Set to 0
         * LONG    biYPelsPerMeter;                   #  Set to 0
         * DWORD   biClrUsed;                         #  Set to 0
         * DWORD   biClrImportant;                    #  Set to 0
         */

        /* Read begins Immediately after reading the bWidth & bHeight header fields, which (for icons) don't match actual width & height */
        public static byte[] ReadFromStream(BinaryReader reader, short bpp)
        {
            var biSize = reader.ReadInt32();

            // Anything shorter than 24 cannot be a usable header. The PNG signature read as an int
            // passes this check.
            if (biSize < 24)
            {
                throw new ArgumentException(Resources.InvalidHeaderLength, "reader");
            }

            var identifier = reader.ReadInt32();
            // Rewinds both ints, so the returned bytes start at biSize.
            reader.BaseStream.Seek(-8, SeekOrigin.Current);

            /* special case for PNG; there is no bitmap info header to return */
            if ((biSize == 0x474E5089) && (identifier == 0x0A1A0A0D))
            {
                return new byte[] { };
            }

            // Reads the header plus a colour table sized from the caller's bpp, clipped to the
            // bytes left in the stream.
            return ReadAvailableBytes(reader, (long)biSize + GetColorTableSize(bpp));
        }

        private static byte[] ReadAvailableBytes(BinaryReader reader, long count)
        {
            var remaining = Math.Max(0L, reader.BaseStream.Length - reader.BaseStream.Position);
            // Clamps the count to the bytes remaining and to int range, so a bad length never asks
            // ReadBytes for too much.
            return reader.ReadBytes((int)Math.Max(0L, Math.Min(Math.Min(count, remaining), int.MaxValue)));
        }

        public static int GetColorTableSize(short bpp)
        {
            return bpp > 8 ? 0 : (1 << bpp) * 4;
        }
    }
}
