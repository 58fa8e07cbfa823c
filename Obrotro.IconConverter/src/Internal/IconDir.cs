namespace Obrotro.IconConverter.Internal
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;

    /* Layout of an ICO file:
     * ICONDIR       WORD Reserved = 0, WORD Type = 1, WORD Count
     * ICONDIRENTRY  BYTE Width, BYTE Height (0 = 256), BYTE ColorCount, BYTE Reserved,
     *               WORD Planes, WORD BitCount, DWORD BytesInRes, DWORD ImageOffset   (Count times)
     * image data    BITMAPINFOHEADER + colour table + XOR bitmap + AND mask, or a PNG file
     */
    /// <summary>
    /// The images of one ICO file.
    /// </summary>
    internal sealed class IconDir
    {
        private const int SizeOfIconDir = 6;
        private const int SizeOfIconDirEntry = 16;

        private readonly List<IconDirEntry> _entries = new List<IconDirEntry>();

        public IList<IconDirEntry> Entries
        {
            get { return _entries; }
        }

        /// <summary>
        /// Reads an ICO file from the current position. Size and depth of a bitmap image come from
        /// its BITMAPINFOHEADER, since the directory entry may leave them out.
        /// </summary>
        public static IconDir FromStream(Stream stream)
        {
            var reader = new BinaryReader(stream, Encoding.UTF8, true);
            var start = stream.Position;
            reader.ReadUInt16();
            if (reader.ReadUInt16() != 1)
            {
                throw new InvalidDataException("The data is not an icon.");
            }

            var count = reader.ReadUInt16();
            var iconDir = new IconDir();
            for (int i = 0; i < count; i++)
            {
                stream.Position = start + SizeOfIconDir + (i * SizeOfIconDirEntry);
                int width = reader.ReadByte();
                int height = reader.ReadByte();
                reader.ReadBytes(4);
                var bpp = reader.ReadInt16();
                var length = reader.ReadInt32();
                var offset = reader.ReadInt32();

                stream.Position = start + offset;
                var header = BitmapInfoHeader.ReadFromStream(reader, bpp);
                var entry = new IconDirEntry { IsPng = header.Length == 0 };
                if (entry.IsPng)
                {
                    entry.Size = new Size(width == 0 ? 256 : width, height == 0 ? 256 : height);
                    entry.Bpp = bpp == 0 ? (short)32 : bpp;
                }
                else
                {
                    entry.Size = new Size(System.BitConverter.ToInt32(header, 4), System.BitConverter.ToInt32(header, 8) / 2);
                    entry.Bpp = System.BitConverter.ToInt16(header, 14);
                }

                stream.Position = start + offset;
                entry.Data = reader.ReadBytes(length);
                iconDir._entries.Add(entry);
            }

            return iconDir;
        }

        /// <summary>
        /// Writes the images as one ICO file, the data following the directory in entry order.
        /// </summary>
        public void ConvertToIco(Stream stream)
        {
            using (var writer = new NonClosingBinaryWriter(stream))
            {
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)_entries.Count);

                var offset = SizeOfIconDir + (SizeOfIconDirEntry * _entries.Count);
                foreach (var entry in _entries)
                {
                    writer.Write((byte)(entry.Size.Width >= 256 ? 0 : entry.Size.Width));
                    writer.Write((byte)(entry.Size.Height >= 256 ? 0 : entry.Size.Height));
                    writer.Write((byte)(entry.Bpp < 8 ? 1 << entry.Bpp : 0));
                    writer.Write((byte)0);
                    writer.Write((short)1);
                    writer.Write(entry.Bpp);
                    writer.Write(entry.Data.Length);
                    writer.Write(offset);
                    offset += entry.Data.Length;
                }

                foreach (var entry in _entries)
                {
                    writer.Write(entry.Data);
                }
            }
        }
    }

    /// <summary>
    /// One image of an ICO file; Data holds the bitmap (header, colour table, XOR and AND masks) or
    /// the PNG file.
    /// </summary>
    internal sealed class IconDirEntry
    {
        public Size Size { get; set; }

        public short Bpp { get; set; }

        public bool IsPng { get; set; }

        public byte[] Data { get; set; }
    }
}
