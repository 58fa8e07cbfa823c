/*
 * Turns icon groups from an NE-format icon library into standalone .ico byte arrays. FromIclStream
 * expects the reader two bytes past the start of the NE header and reads the alignment shift.
 * ReadTypeInfo then turns the resource type table into per-type maps from resource ID to file
 * position. Each RT_GROUP_ICON group, taken in ascending ID order, is rebuilt by
 * ConvertIclIconGroup into an icon directory followed by the RT_ICON images it names.
 */
namespace Obrotro.IconConverter.Internal
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal static class ExtractIconIcl
    {
        private const ushort RT_GROUP_ICON = 14;
        private const ushort RT_ICON = 3;

        public static IList<byte[]> FromIclStream(BinaryReader reader)
        {
            var rscAlignShift = ReadNEHeader(reader);
            // A shift of 0 yields null, as does a library lacking either icon type.
            if (rscAlignShift == 0)
            {
                return null; // defensive programming: this should never happen.
            }

            var resourceDictionary = ReadTypeInfo(reader, rscAlignShift);

            ResIdToOffset iconGroups, icons;
            resourceDictionary.TryGetValue(RT_GROUP_ICON, out iconGroups);
            resourceDictionary.TryGetValue(RT_ICON, out icons);
            if (iconGroups == null || icons == null)
            {
                return null;
            }

            // Sorting by ID fixes the output order regardless of the order in the table.
            var sortedOffsets = from iconGroup in iconGroups
                                orderby iconGroup.Key
                                select iconGroup.Value;
            var result = new List<byte[]>();
            foreach (var seekPosition in sortedOffsets)
            {
                reader.BaseStream.Position = seekPosition;
                result.Add(ConvertIclIconGroup(reader, icons));
            }

            return result;
        }

        private static ushort ReadNEHeader(BinaryReader reader)
        {
            // Precondition: the reader is two bytes past the NE header start. The WORD at header
            // plus 0x24 is taken as the offset, relative to the header, of the resource table. The
            // table's first WORD is returned as the alignment shift, leaving the reader at the
            // first type entry.
            var neHeader = (uint)reader.BaseStream.Position - 2;
            reader.BaseStream.Position = neHeader + 0x24;
            var offset = reader.ReadUInt16();
            reader.BaseStream.Position = neHeader + offset;
            return reader.ReadUInt16();
        }

        private class ResIdToOffset : Dictionary<ushort, uint>
        {
        }

        private class ResTypeToResIdToOffset : Dictionary<ushort, ResIdToOffset>
        {
        }

        private static ResTypeToResIdToOffset ReadTypeInfo(BinaryReader reader, ushort rscAlignShift)
        {
            var typeInfo = new ResTypeToResIdToOffset();
            ushort typeId;
            // Type entries end at a zero type ID, and the high bit is masked off before comparing.
            while ((typeId = (ushort)(reader.ReadUInt16() & 0x7FFF)) != 0)
            {
                ushort resCount = reader.ReadUInt16();
                reader.ReadUInt32();
                if (typeId != RT_GROUP_ICON && typeId != RT_ICON)
                {
                    // Each resource entry is 12 bytes (six WORDs), so the entries of other types
                    // are skipped in one step.
                    reader.BaseStream.Position += 12 * resCount; // go to position of next resource-type
                    continue;
                }

                ResIdToOffset resIdToOffset;
                // A repeated type merges into the same map, while a repeated resource ID within a
                // type makes Add throw.
                if (!typeInfo.TryGetValue(typeId, out resIdToOffset))
                {
                    resIdToOffset = new ResIdToOffset();
                    typeInfo.Add(typeId, resIdToOffset);
                }

                for (int i = 0; i < resCount; ++i)
                {
                    var offset = reader.ReadUInt16();
                    reader.ReadUInt16();
                    reader.ReadUInt16();
                    ushort id = (ushort)(reader.ReadUInt16() & 0x7FFF);
                    reader.ReadUInt16();
                    reader.ReadUInt16();
                    // The file position is the entry's offset scaled by 2^rscAlignShift: shift 4
                    // and offset 0x30 give 0x300.
                    var position = (uint)((1 << rscAlignShift) * offset);
                    resIdToOffset.Add(id, position);
                }
                // ignore name-info
            }

            return typeInfo;
        }

        private struct ResourceInfo
        {
            public ushort Id;
            public int Length;
        }

        private static byte[] ReadAvailableBytes(BinaryReader reader, long count)
        {
            var remaining = Math.Max(0L, reader.BaseStream.Length - reader.BaseStream.Position);
            return reader.ReadBytes((int)Math.Max(0L, Math.Min(Math.Min(count, remaining), int.MaxValue)));
        }

        private static byte[] ConvertIclIconGroup(BinaryReader reader, IDictionary<ushort, uint> icons)
        {
            /* https://msdn.microsoft.com/en-us/library/ms997538.aspx#vb_rpcreating_iconsgrps */
            using (var stream = new MemoryStream())
            {
                BinaryWriter writer = new NonClosingBinaryWriter(stream);

                writer.Write(reader.ReadUInt16());
                writer.Write(reader.ReadUInt16());
                var count = reader.ReadUInt16();
                writer.Write(count);

                var resourceInfos = new List<ResourceInfo>(count);

                /* Compute current offset after everything is written out */
                int rvaBase = 6 + (16 * count);

                for (int i = 0; i < count; ++i)
                {
                    // Copies width, height, color count, reserved, planes and bit count unchanged.
                    writer.Write(reader.ReadBytes(8));
                    var length = reader.ReadInt32();
                    writer.Write(length);
                    // The 2-byte resource ID of the input becomes this 4-byte offset. Images
                    // follow the 6-byte header and 16 bytes per entry, so with count 2 the first
                    // image starts at 38.
                    writer.Write(rvaBase);
                    rvaBase += length;

                    ushort name = reader.ReadUInt16();
                    resourceInfos.Add(new ResourceInfo { Id = name, Length = length });
                }

                var resourceStart = reader.BaseStream.Position;

                foreach (var resInfo in resourceInfos)
                {
                    // An ID absent from the RT_ICON map throws KeyNotFoundException. Read lengths
                    // are clamped to the bytes left in the stream.
                    reader.BaseStream.Position = icons[resInfo.Id];
                    writer.Write(ReadAvailableBytes(reader, resInfo.Length));
                }

                // Returns the reader to the position just past the group directory.
                reader.BaseStream.Position = resourceStart;
                return stream.ToArray();
            }
        }
    }
}
