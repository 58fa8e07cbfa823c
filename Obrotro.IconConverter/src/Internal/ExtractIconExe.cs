/*
 * Turns the icon-group resources of a Portable Executable into standalone .ico byte arrays.
 * FromExeStream expects the reader at the IMAGE_FILE_HEADER and finds the .rsrc section from the
 * section headers. It then walks the three-level resource tree (type, ID, language) through
 * ReadRsrcDirectory callbacks, collecting RT_ICON and RT_GROUP_ICON data entries with their file
 * offsets. ProcessIconGrpEntry rebuilds each selected group as an icon directory followed by the
 * matching image data. Most steps seek the shared reader to an absolute position rather than
 * relying on where the previous step left it.
 */
namespace Obrotro.IconConverter.Internal
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /* Reference: http://msdn.microsoft.com/en-us/library/ms809762.aspx */
    /// <summary>
    /// Helper class to read ICO resources from EXE resource files (PortableExecutable format).
    /// </summary>
    internal static class ExtractIconExe
    {
        /// <summary>
        /// Fixed PE structure sizes, used to step through section headers and resource directory
        /// entries.
        /// </summary>
        private const uint SizeOf_IMAGE_FILE_HEADER = 20;
        private const uint SizeOf_IMAGE_SECTION_HEADER = 40;
        private const uint SizeOf_IMAGE_RESOURCE_DIRECTORY = 16;
        private const uint SizeOf_IMAGE_RESOURCE_DIRECTORY_ENTRY = 8;
        /// <summary>
        /// Resource type IDs matched at the root of the resource tree.
        /// </summary>
        private const int RT_ICON = 3;
        private const int RT_GROUP_ICON = 14;

        public static IList<byte[]> FromExeStream(BinaryReader reader, int[] indexes)
        {
            var result = new List<byte[]>();

            // Precondition: the reader sits at the start of IMAGE_FILE_HEADER, and every header
            // offset below is computed from this position.
            var ImageFileHeader = reader.Position();

            // Skips Machine to reach NumberOfSections.
            reader.Skip(2);

            var NumberOfSections = reader.ReadUInt16();

            // Skips TimeDateStamp, PointerToSymbolTable and NumberOfSymbols to reach
            // SizeOfOptionalHeader.
            reader.Skip(12);

            var SizeOfOptionalHeader = reader.ReadUInt16();

            // Section headers start right after the optional header. Its size varies, so
            // SizeOfOptionalHeader is read rather than assumed.
            var SecHdrOffset = ImageFileHeader + SizeOf_IMAGE_FILE_HEADER + SizeOfOptionalHeader;

            var CurrentHeader = SecHdrOffset;

            var resourceSectionLocation = GetResourceSectionLocation(reader, CurrentHeader, NumberOfSections);
            // Without a .rsrc section there are no icons, and an empty list is returned rather
            // than null.
            if (resourceSectionLocation == null)
            {
                return result;
            }

            var iconResources = new List<ResTableEntry>();
            var iconGrpResources = new List<ResTableEntry>();

            ReadRsrcRootDirectory(reader, resourceSectionLocation, iconResources, iconGrpResources);

            // select only requested icons
            IEnumerable<ResTableEntry> selectedResources = (indexes == null) || (indexes.Length == 0) ? iconGrpResources : FindIndexes(iconGrpResources, indexes);

            // With no indexes, every group is converted in resource order; otherwise only the
            // requested groups are, in the order of indexes. FindIndexes is lazy, so its lookup
            // exceptions surface during this loop.
            foreach (var iconGrpEntry in selectedResources)
            {
                // A group that is not an icon, names a missing image or is truncated adds nothing,
                // so result can be shorter than the selection.
                ProcessIconGrpEntry(reader, iconGrpEntry, iconResources, result);
            }

            return result;
        }

        private static IEnumerable<ResTableEntry> FindIndexes(IList<ResTableEntry> resTableEntries, IEnumerable<int> indexes)
        {
            foreach (var idx in indexes)
            {
                // A non-negative value is a position in the group list, and an out-of-range one
                // throws from the indexer. A negative value selects by resource ID: -5 picks the
                // group whose Name is 5, and First throws if none matches.
                if (idx >= 0)
                {
                    // single icon resource
                    yield return resTableEntries[idx];
                }
                else
                {
                    int idx1 = -idx;
                    yield return resTableEntries.First(entry => entry.Name == idx1);
                }

            }
        }

        private static ResourceSectionLocation GetResourceSectionLocation(BinaryReader reader, long SecHdrOffset, /*WORD*/ushort NumberOfSections)
        {
            for (var Cntr = 0; Cntr < NumberOfSections; Cntr++)
            {
                reader.MoveTo(SecHdrOffset + (Cntr * SizeOf_IMAGE_SECTION_HEADER));
                // Section names are 8 bytes, NUL-padded when shorter, so the characters are cut at
                // the first NUL.
                var Name = new string((reader.ReadChars(8).TakeWhile(ch => ch != '\0').ToArray()));

                // The first section named .rsrc, ignoring case, is used.
                if (string.Equals(Name, ".rsrc", StringComparison.OrdinalIgnoreCase))
                {
                    /*DWORD*/
                    reader.Skip(4);
                    // VirtualSize was skipped before this read and SizeOfRawData is skipped after
                    // it. Both addresses are kept so RVAs can be converted to file offsets later.
                    var VirtualAddress = reader.ReadUInt32(); /* 4 bytes */
                    /*DWORD*/
                    reader.Skip(4);
                    var PointerToRawData = reader.ReadUInt32(); /* 4 bytes */

                    return new ResourceSectionLocation { PointerToRawData = PointerToRawData, VirtualAddress = VirtualAddress };
                }
            }
            return null;
        }

        private delegate void DirectoryEntryAction(int Name, long RvaOfData, bool IsDirectory);
        private static void ReadRsrcDirectory(BinaryReader reader, long PointerToResourceData, long RsrcDirectoryOffset, DirectoryEntryAction directoryEntryAction)
        {
            // NumberOfNamedEntries and NumberOfIdEntries sit at offset 12 of the 16-byte
            // IMAGE_RESOURCE_DIRECTORY. The 8-byte entries follow it directly, named ones first.
            reader.MoveTo(RsrcDirectoryOffset + 12);
            var NumberOfNamedEntries = reader.ReadUInt16();
            var NumberOfIdEntries = reader.ReadUInt16();
            var NumberOfEntries = NumberOfNamedEntries + NumberOfIdEntries;
            var IMAGE_RESOURCE_DIRECTORY_ENTRY = RsrcDirectoryOffset + SizeOf_IMAGE_RESOURCE_DIRECTORY;

            // Each entry is located by absolute position, so a callback that moves the reader,
            // including one that recurses into a subdirectory, does not disturb this loop.
            for (int cntr = 0; cntr < NumberOfEntries; cntr++)
            {
                // Process cntr-th entry in IMAGE_RESOURCE_DIRECTORY
                /* DWORD */
                reader.MoveTo(IMAGE_RESOURCE_DIRECTORY_ENTRY + cntr * SizeOf_IMAGE_RESOURCE_DIRECTORY_ENTRY);
                // Named entries carry the high bit, so they read as negative and match no numeric
                // type or ID.
                var Name = reader.ReadInt32();
                /* DWORD */
                var OffsetToData = reader.ReadUInt32();
                // The high bit of OffsetToData marks a subdirectory. The low 31 bits are relative
                // to the start of the resource section, so PointerToResourceData is added to get a
                // file position.
                var IsDirectory = !(((OffsetToData & 0x80000000) == 0));
                var RvaOfData = PointerToResourceData + (OffsetToData & 0x7FFFFFFF);

                directoryEntryAction(Name, RvaOfData, IsDirectory);
            }
        }

        private static void ReadRsrcRootDirectory(BinaryReader reader, ResourceSectionLocation resourceSectionLocation, ICollection<ResTableEntry> iconResources, ICollection<ResTableEntry> iconGrpResources)
        {
            // At the root level, an entry's Name is the resource type. Only RT_ICON and
            // RT_GROUP_ICON subdirectories are descended into, each filling its own collection.
            ReadRsrcDirectory(reader, resourceSectionLocation.PointerToRawData, resourceSectionLocation.PointerToRawData, (Name, RvaOfData, IsDirectory) =>
                {
                    if (!IsDirectory)
                    {
                        return;
                    }

                    ICollection<ResTableEntry> currentResources;
                    switch (Name)
                    {
                        case RT_ICON:
                            currentResources = iconResources;
                            break;

                        case RT_GROUP_ICON:
                            currentResources = iconGrpResources;
                            break;

                        default:
                            return;
                    }

                    ReadRsrcTypeDirectory(reader, resourceSectionLocation, RvaOfData, currentResources);

                });
        }

        private static void ReadRsrcTypeDirectory(BinaryReader reader, ResourceSectionLocation resourceSectionLocation, long RsrcDirectoryOffset, ICollection<ResTableEntry> currentResources)
        {
            // At the second level, each subdirectory is one resource, and its Name is the resource
            // ID carried down to the data entries.
            ReadRsrcDirectory(reader, resourceSectionLocation.PointerToRawData, RsrcDirectoryOffset, (Name, RvaOfData, IsDirectory) =>
            {
                if (!IsDirectory)
                {
                    return;
                }

                ReadRsrcInstanceDirectory(reader, resourceSectionLocation, RvaOfData, currentResources, Name);
            });
        }

        private static void ReadRsrcInstanceDirectory(BinaryReader reader, ResourceSectionLocation resourceSectionLocation, long RsrcDirectoryOffset, ICollection<ResTableEntry> currentResources, int currentName)
        {
            // At the third level, the entries are leaf data entries, one per language. Each is
            // recorded under the ID from the level above, so one ID may appear more than once.
            ReadRsrcDirectory(reader, resourceSectionLocation.PointerToRawData, RsrcDirectoryOffset, (Name, RvaOfData, IsDirectory) =>
                {
                    if (IsDirectory)
                    {
                        return;
                    }

                    ReadRsrcDataEntry(reader, currentName, RvaOfData, resourceSectionLocation, currentResources);
                });
        }

        private static void ReadRsrcDataEntry(BinaryReader reader, int Name, long RvaOfData, ResourceSectionLocation resourceSectionLocation, ICollection<ResTableEntry> currentResources)
        {
            // RvaOfData is here the file position of an IMAGE_RESOURCE_DATA_ENTRY, whose first
            // DWORD is the RVA of the data.
            reader.MoveTo(RvaOfData);
            /*DWORD*/
            var OffsetToDataRVA = reader.ReadUInt32();
            var PeRvaResourceData = resourceSectionLocation.VirtualAddress - resourceSectionLocation.PointerToRawData;
            // Converts the RVA to a file offset by the section's shift between RVA and file
            // position. With VirtualAddress 0x5000 and PointerToRawData 0x3000, RVA 0x5120 maps to
            // 0x3120.
            var OffsetToData = OffsetToDataRVA - PeRvaResourceData;

            currentResources.Add(new ResTableEntry { Name = Name, OffsetToData = OffsetToData });
        }

        private class ResourceSectionLocation
        {
            public long PointerToRawData { get; set; }

            public long VirtualAddress { get; set; }
        }

        /// <summary>
        /// One image of a group: its RT_ICON ID and its byte length as declared in the group entry.
        /// </summary>
        private struct ResourceInfo
        {
            public ushort Id;
            public uint Length;
        }

        /// <summary>
        /// Name holds the numeric resource ID, and OffsetToData is a file position, not an RVA.
        /// </summary>
        private class ResTableEntry
        {
            public int Name { get; set; }
            public long OffsetToData { get; set; }
        }

        private static byte[] ReadAvailableBytes(BinaryReader reader, long count)
        {
            // Clamps to the bytes left in the stream, so a declared length of 100 with 60 bytes
            // remaining returns 60 bytes instead of throwing. The count is never negative and
            // never above int.MaxValue.
            var remaining = Math.Max(0L, reader.BaseStream.Length - reader.BaseStream.Position);
            return reader.ReadBytes((int)Math.Max(0L, Math.Min(Math.Min(count, remaining), int.MaxValue)));
        }

        /// <summary>
        /// Rebuilds one group resource as an .ico image. The header is copied as is, and each
        /// 14-byte group entry is widened to a 16-byte directory entry ending in a file offset. The
        /// image data follows in entry order, and icos gets a new array only if every step
        /// completes.
        /// </summary>
        private static void ProcessIconGrpEntry(BinaryReader reader, ResTableEntry iconGrpEntry, IEnumerable<ResTableEntry> iconResources, ICollection<byte[]> icos)
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(ms))
                    {
                        /*
                         * Input
                         * WORD Ignore = 0
                         * WORD Type = 1 (group type)
                         * WORD Count (number of entries)
                         */
                        reader.MoveTo(iconGrpEntry.OffsetToData);

                        var ignore = reader.ReadUInt16();
                        var type = reader.ReadUInt16();
                        // Only type 1 groups are converted; any other type returns before anything
                        // is added.
                        if (type != 1)
                        {
                            /* not an icon */
                            return;
                        }
                        var count = reader.ReadUInt16();

                        /*
                         * Output
                         * WORD Ignore = 0
                         * WORD Type = 1 (group type)
                         * WORD Count (number of entries)
                         */
                        writer.Write(ignore);
                        writer.Write(type);
                        writer.Write(count);

                        // Images are laid out after the 6-byte header and 16 bytes per entry. With
                        // count 2, the first image starts at 38 and the second at 38 plus the
                        // first DataLength.
                        var resourceInfos = new List<ResourceInfo>(count);

                        /* Compute current offset after everything is written out */
                        var rvaBase = 6 + (SizeOf_IMAGE_RESOURCE_DIRECTORY * count);

                        /* count of EntryTables follows */

                        /*
                         * Input for each of the <count> entries:
                         * BYTE Width
                         * BYTE Height
                         * BYTE ColorCount
                         * BYTE Reserved = 0
                         * WORD Planes
                         * WORD BitCount
                         * DWORD DataLength
                         * WORD ResourceID
                         */
                        for (var cntr = 0; cntr < count; cntr++)
                        {
                            /*
                             * Ouput for each of the <count> entries:
                             * BYTE Width
                             * BYTE Height
                             * BYTE ColorCount
                             * BYTE Reserved = 0
                             * WORD Planes
                             * WORD BitCount
                             * DWORD DataLength
                             * DWORD Offset
                             */
                            var b0 = reader.ReadByte();
                            var b1 = reader.ReadByte();
                            var b2 = reader.ReadByte();
                            var b3 = reader.ReadByte();

                            // These two WORDs are Planes and BitCount in the layout above, and
                            // they are copied unchanged.
                            var width = reader.ReadUInt16();
                            var height = reader.ReadUInt16();
                            var dataLength = reader.ReadUInt32();
                            var nameIndex = reader.ReadUInt16();

                            writer.Write(b0);
                            writer.Write(b1);
                            writer.Write(b2);
                            writer.Write(b3);
                            writer.Write(width);
                            writer.Write(height);
                            writer.Write(dataLength);
                            // Where the input has the 2-byte ResourceID, the output gets this
                            // 4-byte running offset.
                            writer.Write(rvaBase);
                            rvaBase += dataLength;

                            var resourceInfo = new ResourceInfo { Id = nameIndex, Length = dataLength };
                            resourceInfos.Add(resourceInfo);
                        }

                        /*
                         * Input:
                         * pixel data from each of the <count> entries
                         */
                        foreach (var resInfo in resourceInfos)
                        {
                            var ri1 = resInfo;
                            // Finds the image by ID among the RT_ICON entries. When one ID has
                            // several languages, the first one collected is used.
                            var res = iconResources.FirstOrDefault(res2 => res2.Name == ri1.Id);
                            if (res == null)
                            {
                                // A missing image abandons the whole group: the partly written
                                // stream is discarded and nothing is added.
                                return;
                            }

                            reader.MoveTo(res.OffsetToData);
                            /*
                             * Output:
                             * pixel data from each of the <count> entries
                             */
                            writer.Write( ReadAvailableBytes( reader, resInfo.Length ) );
                        }
                    }

                    // Runs after the writer has been disposed, which works because
                    // MemoryStream.ToArray still returns the contents of a closed stream.
                    icos.Add(ms.ToArray());
                }
            }
            catch (EndOfStreamException)
            {
                /* truncated icon data; this group is skipped */
            }
        }
    }
}
