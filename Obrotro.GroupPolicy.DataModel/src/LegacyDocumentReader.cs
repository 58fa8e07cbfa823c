/*
 * Reads group collections from legacy policy documents and turns them into serialized filter sets
 * and templates. Only top-level groups (those whose Parent is null) become records. Each record's
 * name is decoded from the hex suffix of the group name, and its flags, filters, phase and
 * modification data come from the group's metadata strings. Settings are enumerated by
 * LoadSettings: filter sets read them from the innermost group of a single-child chain, and
 * templates read them from the top group itself. Every query is materialized with ToArray inside
 * the ComDisposer using block, so it runs before that block ends.
 */
using System.Linq;
using ScriptingLib;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Text;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Able to read documents created by legacy policy versions.
    /// </summary>
    internal static class LegacyDocumentReader
    {
        private const string EnabledMetaData = "IsEnabled";
        /// <summary>
        /// Filter metadata names take the form "Filter:&lt;type&gt;:&lt;name&gt;", and the metadata
        /// text is the filter data.
        /// </summary>
        private const string FilterMetadata = "Filter:";
        private const string CommentMetaData = "COMMENT";
        /// <summary>
        /// Prefix of the group metadata entry whose text becomes the value of the printing setting
        /// in LoadSettings.
        /// </summary>
        private const string SerializedMetaDataPrefix = "Serialized_";
        private const string PhaseMetaData = "Phase";
        private const string PrereqUIMetaData = "PrereqControlType";
        private const string ModifiedOnMetaData = "ModifiedOn";
        private const string ModifiedByMetaData = "ModifiedBy";

        /// <summary>
        /// Read filter sets.
        /// </summary>
        /// <param name="groups"></param>
        /// <returns></returns>
        public static SerializedFilterSet[] ReadFilterSets(IGPFGroupCollection groups)
        {
            using (var com = new ComDisposer())
            {
                // Group order is reversed before filtering. Each surviving group is paired with
                // its metadata strings so that ReadMetadata and LoadFilters can search them.
                var topGroups = com.Unwrap<IGPFGroup>(groups).Reverse().Where(g => com.Add(g.Parent) == null)
                                .Select(g => new { g, metadata = com.Unwrap<IGPFMetaDataString>(g.MetaData) });

                // A missing IsEnabled entry defaults to "True", which gives Disabled = false.
                // bool.Parse accepts only true/false, in any case, and throws on other text.
                return topGroups.Select(a => new SerializedFilterSet()
                {
                    Name = DecodeName(a.g),
                    Description = a.g.Description,

                    Disabled = !bool.Parse( ReadMetadata(a.metadata, EnabledMetaData, bool.TrueString) ),

                    Filters = LoadFilters(a.metadata).ToArray(),

                    Settings = LoadSettings(FindLastGroup(com, a.g)).ToArray(),

                }).ToArray();
            }
        }

        /// <summary>
        /// Descends while a group has exactly one child, so a chain A→B→C returns C, and a group
        /// with no children returns itself. SingleOrDefault throws if any group in the chain has
        /// two or more children.
        /// </summary>
        private static IGPFGroup FindLastGroup(ComDisposer com, IGPFGroup group)
        {
            var next = com.Unwrap<IGPFGroup>(group.Groups).SingleOrDefault();

            return next != null ? FindLastGroup(com, next) : group;
        }

        /// <summary>
        /// Load filters by reading fields from metadata collection.
        /// </summary>
        /// <param name="metadata"></param>
        /// <returns></returns>
        private static IEnumerable<SerializedFilter> LoadFilters( IEnumerable<IGPFMetaDataString> metadata )
        {
            // The prefix match ignores case, but names must split into exactly three parts. For
            // example, "Filter:T:N" gives Type "T" and Name "N", and names with extra or missing
            // colons are skipped.
            return (from meta in metadata
                    where meta.Name.StartsWith(FilterMetadata, StringComparison.OrdinalIgnoreCase)
                    let parts = meta.Name.Split(':')
                    where parts.Length == 3
                    select new SerializedFilter() { Name = parts[2], Type = parts[1], Data = meta.Text }).ToArray();
        }

        /// <summary>
        /// Uses the same top-level selection as ReadFilterSets, without reversing the order.
        /// Settings are read from the top group directly. A missing Phase entry defaults to the
        /// name "None", and Enum.Parse throws on a name that Phase does not define.
        /// </summary>
        public static SerializedTemplate[] ReadTemplates(IGPFGroupCollection groups)
        {
            using (var com = new ComDisposer())
            {
                var topGroups = com.Unwrap<IGPFGroup>(groups).Where(g => com.Add(g.Parent) == null);
                var metaGroups = topGroups.Select(g => new { g, metadata = com.Unwrap<IGPFMetaDataString>(g.MetaData) });
                return metaGroups.Select(a => new SerializedTemplate()
                    {
                        Name = DecodeName(a.g),
                        Description = a.g.Description,

                        Settings = LoadSettings(a.g).ToArray(),

                        PrereqControlType = ReadMetadata(a.metadata, PrereqUIMetaData, null),
                        ModifiedBy = ReadMetadata(a.metadata, ModifiedByMetaData, null),
                        Phase = (int)Enum.Parse(typeof(Phase), ReadMetadata(a.metadata, PhaseMetaData, "None")),
                        ModifiedOn = ReadModifiedOn(a.metadata)
                        
                    }).ToArray();
            }
        }

        /// <summary>
        /// Returns default(DateTime) when the entry is missing or unparseable. Parsing is
        /// culture-invariant, and AssumeUniversal treats a string without a zone as UTC.
        /// </summary>
        private static DateTime ReadModifiedOn(IEnumerable<IGPFMetaDataString> metadata)
        {
            var dateString = ReadMetadata(metadata, ModifiedOnMetaData, string.Empty);
            DateTime result;
            return DateTime.TryParse(dateString, DateTimeFormatInfo.InvariantInfo,
                                     DateTimeStyles.AssumeUniversal, out result)
                       ? result
                       : new DateTime();
        }

        /// <summary>
        /// Reads a metadata value string for the given name, defaulting when a match is not found.
        /// </summary>
        /// <param name="metadata"></param>
        /// <param name="metaName"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        private static string ReadMetadata(IEnumerable<IGPFMetaDataString> metadata, string metaName, string def)
        {
            // The name match ignores case. If names repeat, the first entry wins and later
            // duplicates are ignored.
            var metaData = metadata.FirstOrDefault(m => m.Name.Equals(metaName, StringComparison.OrdinalIgnoreCase));
            return metaData != null ? metaData.Text : def; 
        }

        /// <summary>
        /// Enumerate settings in a given group.
        /// </summary>
        /// <param name="gpfGroup"></param>
        /// <returns></returns>
        private static IEnumerable<SerializedSetting> LoadSettings(IGPFGroup gpfGroup)
        {
            // Only the first non-ADMX setting in a group produces a record, and every later one is
            // skipped.
            var doPrintSpecialCase = true;

            using (var com = new ComDisposer())
            {
                // This is an iterator, so the loop runs only as callers enumerate it. The
                // ComDisposer block ends when enumeration completes or the enumerator is disposed.
                foreach (var setting in com.Unwrap<IGPFSetting>(gpfGroup.Settings))
                {
                    var comment = com.Add(com.Add(setting.MetaData)[CommentMetaData]);
                    var type = com.Add(setting.Type);

                    IGPFParameter[] parameters;

                    // Parameters from all inputs are flattened into one array, so the State and
                    // Value lookups search across every input.
                    parameters = com.Unwrap<IGPFInput>(setting.Inputs).SelectMany(i => com.Unwrap<IGPFParameter>(i.Parameters)).ToArray();

                    // Exact, case-sensitive match. When no State parameter exists, the record gets
                    // NotConfigured.
                    var stateParam = parameters.FirstOrDefault(p => p.Name == "State");

                    string path;
                    byte[] output;

                    if ( type.ObjectType == GPFObjectType.GPFObjectType_ADMX )
                    {
                        // registry setting

                        // get all the metadata
                        IGPFMetaDataString[] meta;

                        meta = com.Unwrap<IGPFMetaDataString>(type.MetaData).ToArray();

                        // and extract name and path
                        var nameMeta = meta.FirstOrDefault(m => m.Name == "Template.Parameter.name");
                        var name = nameMeta == null ? String.Empty : nameMeta.Text.Trim('"');

                        var pathMeta = meta.FirstOrDefault(m => m.Name == "Template.Parameter.path");
                        var keyPath = pathMeta == null ? string.Empty : pathMeta.Text.Trim('"');

                        // remove double backslashes
                        keyPath = string.Join(@"\", keyPath.Split(new[] {'\\'}, StringSplitOptions.RemoveEmptyEntries));

                        // When both name and key path metadata are missing, the path is just "\".
                        path = keyPath + '\\' + name;

                        // The first parameter whose name starts with "Value" supplies the data. If
                        // there is none, the value is an empty array.
                        var parameter = parameters.FirstOrDefault(p => p.Name.StartsWith("Value"));
                        output = parameter == null ? new byte[0] : ConvertToByteArray(parameter.ValueType, parameter.Value);
                    }
                    else
                    {
                        // if doing printing adjustments
                        if (doPrintSpecialCase)
                        {
                            // this is a darn special case

                            doPrintSpecialCase = false;
                            path = @"PrintingPolicies\PrinterAssignments";

                            // find the meta data with the special encoding
                            var serializedMetaData = com.Unwrap<IGPFMetaDataString>(gpfGroup.MetaData)
                                .FirstOrDefault(m => m.Name.StartsWith(SerializedMetaDataPrefix));

                            // The metadata text is stored as UTF-16 little-endian bytes, or as an
                            // empty array when no entry has the prefix.
                            output = Encoding.Unicode.GetBytes(serializedMetaData == null ? string.Empty : serializedMetaData.Text);
                        }
                        else
                        {
                            continue;
                        }
                    }

                    yield return new SerializedSetting()
                        {
                            RegistryPath = path,
                            Comment = comment == null ? null : comment.Text,
                            State = stateParam == null ? (int)State.NotConfigured : (int)stateParam.Value,
                            Value = output,
                        };
                }
            }
        }
        
        /// <summary>
        /// Bytes are returned as given. Booleans become one byte, ints become four bytes in machine
        /// byte order, and strings become UTF-16. Any other type yields an empty array.
        /// </summary>
        private static byte[] ConvertToByteArray( GPFParameterValueType type, object value )
        {
            switch( type )
            {
                case GPFParameterValueType.ByteArray: return (byte[])value;
                case GPFParameterValueType.Boolean: return BitConverter.GetBytes((bool)value);
                case GPFParameterValueType.Numeric: return BitConverter.GetBytes( (int)value );
                case GPFParameterValueType.String: return Encoding.Unicode.GetBytes( (string) value );
            }
            return new byte[0];
        }

        /// <summary>
        /// Takes the text after the last '_' (or the whole name if there is none) and reads it as
        /// hex pairs of UTF-8 bytes. For example, "X_414243" becomes bytes 41 42 43, which gives
        /// "ABC".
        /// </summary>
        private static string DecodeName(IGPFGroup parent)
        {
            var name = parent.Name;

            // strip prefix
            name = name.Substring(name.LastIndexOf('_') + 1);

            // convert to bytes
            var inasciiBytes = new byte[name.Length / 2];
            var pos = 0;

            for (var readPos = 0; readPos < name.Length; readPos += 2)
            {
                inasciiBytes[pos] = byte.Parse(name.Substring(readPos, 2), System.Globalization.NumberStyles.HexNumber
                                      , System.Globalization.CultureInfo.InvariantCulture);

                pos++;
            }

            // UTF-8 bytes to string

            return System.Text.Encoding.UTF8.GetString(inasciiBytes);
        }
    }
}
