namespace Obrotro.IconConverter
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Obrotro.Console.Common.IconConverter;
    using Obrotro.IconConverter.Internal;

    /// <summary>
    /// Reads icons from icon files and programs, and draws one image of an icon at a given size and
    /// colour depth.
    /// </summary>
    public static class IconFile
    {
        /// <summary>
        /// The icons held by an ICO file, a program or library (PE), or an icon library (NE), each
        /// as the bytes of an ICO file. The stream is read from its start and left open.
        /// </summary>
        public static IList<byte[]> ExtractIcons(Stream source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            var reader = new BinaryReader(source, Encoding.UTF8, true);
            source.Position = 0;
            if (source.Length < 0x40 || reader.ReadUInt16() != 0x5A4D /* MZ */)
            {
                return ExtractIconIco.FromIcoStream(reader);
            }

            source.Position = 0x3C;
            source.Position = reader.ReadInt32();
            switch (reader.ReadUInt16())
            {
                case 0x4550: /* PE\0\0 */
                    reader.ReadUInt16();
                    return ExtractIconExe.FromExeStream(reader, null);
                case 0x454E: /* NE */
                    return ExtractIconIcl.FromIclStream(reader) ?? new List<byte[]>();
                default:
                    return new List<byte[]>();
            }
        }

        /// <summary>
        /// Draws the icon at size with at most bpp bits per pixel, as a 32 bpp ARGB bitmap.
        /// Exact takes only an image of that size and depth; SameResolutionLowerColorDepth an image
        /// of that size, the deepest not above bpp or else one reduced to bpp; Resize scales the
        /// largest image; Closest takes an image of that size if there is one, else scales the
        /// nearest larger (or else the largest) image.
        /// </summary>
        public static Bitmap ToBitmap(byte[] iconData, Size size, short bpp, ConversionMode mode)
        {
            if (iconData == null)
            {
                throw new ArgumentNullException("iconData");
            }

            IconDir iconDir;
            using (var stream = new MemoryStream(iconData))
            {
                iconDir = IconDir.FromStream(stream);
            }

            IEnumerable<IconDirEntry> candidates;
            switch (mode)
            {
                case ConversionMode.Exact:
                    candidates = iconDir.Entries.Where(e => e.Size == size && e.Bpp == bpp);
                    break;
                case ConversionMode.SameResolutionLowerColorDepth:
                    candidates = iconDir.Entries.Where(e => e.Size == size);
                    break;
                case ConversionMode.Closest:
                    candidates = iconDir.Entries
                        .OrderBy(e => e.Size == size ? 0 : (e.Size.Width >= size.Width && e.Size.Height >= size.Height ? 1 : 2))
                        .ThenBy(e => e.Size.Width >= size.Width ? e.Size.Width : -e.Size.Width);
                    break;
                case ConversionMode.Resize:
                    candidates = iconDir.Entries.OrderByDescending(e => e.Size.Width * e.Size.Height);
                    break;
                default:
                    throw new NotSupportedException(mode.ToString());
            }

            /* the first size in the order, then the deepest image not above bpp, else the shallowest */
            var entry = candidates
                .GroupBy(e => e.Size).Take(1).SelectMany(g => g)
                .OrderBy(e => e.Bpp <= bpp ? 0 : 1)
                .ThenBy(e => e.Bpp <= bpp ? -e.Bpp : e.Bpp)
                .FirstOrDefault();
            if (entry == null)
            {
                throw new ArgumentException(string.Format("The icon has no image of {0}x{1} at {2} bits per pixel for {3}.", size.Width, size.Height, bpp, mode), "iconData");
            }

            var bitmap = DibImage.Decode(entry);
            if (bitmap.Size != size)
            {
                using (var original = bitmap)
                {
                    bitmap = DibImage.Copy(original, size);
                }
            }

            if (entry.Bpp <= bpp || bpp >= 32)
            {
                return bitmap;
            }

            /* draw the image again at the lower depth */
            using (bitmap)
            {
                var reduced = new IconDirEntry { Size = size, Bpp = bpp > 8 ? (short)24 : bpp };
                reduced.Data = DibImage.Encode(bitmap, reduced.Bpp);
                return DibImage.Decode(reduced);
            }
        }
    }
}
