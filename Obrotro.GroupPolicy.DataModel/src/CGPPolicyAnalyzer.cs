/*
 * Compares, checks and describes policy documents passed in as byte arrays. Each document is
 * wrapped in a memory stream and loaded as a Scope for one phase. AccessCheck requires every
 * configured setting to be writable under a version token and, when a whitelist is given, to be
 * listed in it. CreateDifferenceReport pairs filter sets, filters and settings between a start and
 * an end Scope through DiffList, keeps only real changes in nested data-contract classes and
 * serializes them to XML; FormatDifferenceReport reads that XML back and writes one localized line
 * per change. Combined documents are first split into computer and user parts by
 * ReadCombinedStream, and the serializer and Unity container are created on first use and then
 * shared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
	/// <summary>
	/// No class interface is generated, so COM clients reach this class only through
	/// ICGPPolicyAnalyzer under the fixed GUID.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("C14563CC-0AB9-4656-BCEA-DA6BC9F63270")]
    public class CGPPolicyAnalyzer : ICGPPolicyAnalyzer
    {
        /// <summary>
        /// Changes for one phase between two scopes. Each array is left null when its list is
        /// empty, so EmitDefaultValue=false drops it from the XML and FormatDifferenceReport skips
        /// it.
        /// </summary>
        [DataContract]
        private class DifferenceReport
        {
            [DataMember]
            public Utilities.Phase Phase { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public SerializedFilterSet[] FilterSetsAdded { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public SerializedFilterSet[] FilterSetsDeleted { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public ChangedFilterSet[] FilterSetsChanged { get; set; }

            /// <summary>
            /// Filter sets are matched by Id: a set only in end is added, a set only in start is
            /// deleted, and a set in both becomes a ChangedFilterSet that is dropped again if
            /// Changed() finds no difference. Phase is taken from start, which
            /// CreateDifferenceReport builds with the same phase as end.
            /// </summary>
            public DifferenceReport(Scope start, Scope end)
            {
                Phase = start.Phase;
                List<FilterSet> added;
                List<KeyValuePair<FilterSet, FilterSet>> updated;
                List<FilterSet> deleted;
                DiffList(start.FilterSets, end.FilterSets, (s, e) => s.Id == e.Id, out added, out updated, out deleted);

                FilterSetsAdded = added.Any() ? added.Select(fs => new SerializedFilterSet(fs)).ToArray() : null;
                FilterSetsDeleted = deleted.Any() ? deleted.Select(fs => new SerializedFilterSet(fs)).ToArray() : null;
                // The Any test runs before the Where filter, so when pairs exist but none changed,
                // this is an empty array rather than null, and the formatter writes nothing for
                // it.
                FilterSetsChanged = updated.Any() ? updated.Select(p => new ChangedFilterSet(p.Key, p.Value)).Where(fs => fs.Changed()).ToArray() : null;
            }
        }

        /// <summary>
        /// Old and new values of one filter set matched by Id, with Key holding the start value and
        /// Value the end value. Name is always carried so the formatter can label its lines; other
        /// members are set only when they differ.
        /// </summary>
        [DataContract]
        private class ChangedFilterSet
        {
            [DataMember]
            public Guid Id { get; set; }

            [DataMember]
            public KeyValuePair<string, string> Name { get; set; } // not optional

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<bool, bool>? Enabled { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<int, int>? Priority { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<string, string>? Description { get; set; }  // may change to ""

            [DataMember(EmitDefaultValue = false)]
            public SerializedFilter[] FiltersAdded { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public SerializedFilter[] FiltersDeleted { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public ChangedFilter[] FiltersChanged { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public SerializedSetting[] SettingsAdded { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public SerializedSetting[] SettingsDeleted { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public ChangedSetting[] SettingsChanged { get; set; }

            /// <summary>
            /// Scalar members are compared directly; filters and settings are each run through
            /// DiffList with their own match rule, and the same null-when-empty convention as
            /// DifferenceReport applies.
            /// </summary>
            public ChangedFilterSet(FilterSet start, FilterSet end)
            {
                Id = start.Id;
                Name = new KeyValuePair<string, string>(start.Name, end.Name);

                if (start.Enabled != end.Enabled)
                    Enabled = new KeyValuePair<bool, bool>(start.Enabled, end.Enabled);
                if (start.Priority != end.Priority)
                    Priority = new KeyValuePair<int, int>(start.Priority, end.Priority);
                if (start.Description != end.Description)
                    Description = new KeyValuePair<string, string>(start.Description, end.Description);

                List<FilterNode> filtersAdded;
                List<KeyValuePair<FilterNode, FilterNode>> filtersUpdated;
                List<FilterNode> filtersDeleted;
                // Two filters match only when both definition and filter name are equal. A filter
                // whose definition changes therefore shows up as one deletion plus one addition,
                // not as a change.
                DiffList(start.Filters, end.Filters, (s, e) => s.Definition == e.Definition && s.Filter.Name == e.Filter.Name, out filtersAdded, out filtersUpdated, out filtersDeleted);

                FiltersAdded = filtersAdded.Any() ? filtersAdded.Select(f => new SerializedFilter(f)).ToArray() : null;
                FiltersDeleted = filtersDeleted.Any() ? filtersDeleted.Select(f => new SerializedFilter(f)).ToArray() : null;
                FiltersChanged = filtersUpdated.Any() ? filtersUpdated.Select(f => new ChangedFilter(f.Key, f.Value)).Where(f => f.Changed()).ToArray() : null;

                List<SerializedSetting> settingsAdded;
                List<KeyValuePair<SerializedSetting, SerializedSetting>> settingsUpdated;
                List<SerializedSetting> settingsDeleted;
                // Settings are keyed by registry path alone, so a setting moved to a new path is
                // reported as deleted and added.
                DiffList(start.SerializedSettings, end.SerializedSettings, (s, e) => s.RegistryPath == e.RegistryPath, out settingsAdded, out settingsUpdated, out settingsDeleted);

                // Added and deleted settings are already SerializedSetting values, so they go into
                // the arrays without conversion.
                SettingsAdded = settingsAdded.Any() ? settingsAdded.ToArray() : null;
                SettingsDeleted = settingsDeleted.Any() ? settingsDeleted.ToArray() : null;
                SettingsChanged = settingsUpdated.Any() ? settingsUpdated.Select(s => new ChangedSetting(s.Key, s.Value)).Where(s => s.Changed()).ToArray() : null;
            }

            /// <summary>
            /// Name is always set, so a rename is found by comparing its two values. Every other
            /// member is tested only for being set, because the constructor sets each one only for
            /// a differing value or a non-empty diff list.
            /// </summary>
            internal bool Changed()
            {
                return Name.Key != Name.Value
                     || Enabled.HasValue
                     || Priority.HasValue
                     || Description.HasValue
                     || FiltersAdded != null
                     || FiltersDeleted != null
                     || FiltersChanged != null
                     || SettingsAdded != null
                     || SettingsDeleted != null
                     || SettingsChanged != null;
            }
        }

        /// <summary>
        /// A matched filter's old and new metadata text. Name and Type identify the filter for the
        /// formatter, which resolves Type to a filter implementation to describe both texts.
        /// </summary>
        [DataContract]
        private class ChangedFilter
        {
            [DataMember]
            public string Name { get; set; }

            [DataMember]
            public string Type { get; set; }

            [DataMember]
            public KeyValuePair<string, string> Data { get; set; }  // filtertype specific. 

            public ChangedFilter(FilterNode start, FilterNode end)
            {
                Name = start.Filter.Name;
                Type = start.Definition.Name;
                Data = new KeyValuePair<string, string>(start.MetadataText, end.MetadataText);
            }

            /// <summary>
            /// Name and definition are equal by the DiffList match rule, so only the metadata text
            /// can differ.
            /// </summary>
            internal bool Changed()
            {
                return Data.Key != Data.Value;
            }
        }

        /// <summary>
        /// Old and new comment, state and raw value of one setting matched by registry path; each
        /// pair is set only when the two sides differ.
        /// </summary>
        [DataContract]
        private class ChangedSetting
        {
            [DataMember]
            public string RegistryPath { get; set; } // not optional

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<string, string>? Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<int, int>? State { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public KeyValuePair<byte[], byte[]>? Data { get; set; }

            public ChangedSetting(SerializedSetting start, SerializedSetting end)
            {
                RegistryPath = start.RegistryPath;
                if (start.Comment != end.Comment)
                    Comment = new KeyValuePair<string, string>(start.Comment, end.Comment);
                if (start.State != end.State)
                    State = new KeyValuePair<int, int>(start.State, end.State);
                // The reference check skips the element-by-element comparison when both sides
                // share one array, and it also avoids calling SequenceEqual when both values are
                // null.
                if (start.Value != end.Value && (start.Value == null || end.Value == null || !start.Value.SequenceEqual(end.Value)))
                    Data = new KeyValuePair<byte[], byte[]>(start.Value, end.Value);
            }

            /// <summary>
            /// RegistryPath is the match key and equal on both sides, so only the three optional
            /// pairs mark a change.
            /// </summary>
            internal bool Changed()
            {
                return Comment.HasValue
                    || State.HasValue
                    || Data.HasValue;
            }
        }

        /// <summary>
        /// Returns true only when every phase's document passes. The whitelist is split on ';' into
        /// entries of the form category, backslash, name; a null or empty list puts no limit on
        /// which settings may appear.
        /// </summary>
        public bool AccessCheck(byte[] policyDocument, CGPDocumentType documentType, bool isXml, string versionSelector, string settingWhiteList)
        {
            // A null selector is replaced by a fixed default selector string before decoding.
            var versionToken = Utilities.VersionTokenDecoder.CreateFromString(versionSelector ?? "G=*");
            var whitelist = string.IsNullOrEmpty(settingWhiteList) 
                ? new string[0] 
                : settingWhiteList.Split(new char[] { ';' });

            switch (documentType)
            {
                case CGPDocumentType.Computer:
                    return AccessCheck(policyDocument, Utilities.Phase.Computer, isXml, versionToken, whitelist);
                       
                case CGPDocumentType.User:
                    return AccessCheck(policyDocument, Utilities.Phase.User, isXml, versionToken, whitelist);
                      
                case CGPDocumentType.Combined:
                    // All stops at the first part that fails, and ReadCombinedStream yields
                    // lazily, so the user part is not loaded when the computer part is rejected.
                    var documents = ReadCombinedStream(policyDocument);
                    return documents.All(p => AccessCheck(p.Value, p.Key, isXml, versionToken, whitelist));

                default:
                    throw new ArgumentException("Document type not recognized: " + documentType, "documentType");
            }
        }

        /// <summary>
        /// Loads the document as a Scope for the given phase and collects the keys of configured
        /// settings across all filter sets. A document with no configured settings passes.
        /// </summary>
        private static bool AccessCheck(byte[] policyDocument, Utilities.Phase phase, bool isXml, Utilities.VersionToken versionToken, string[] whitelist)
        {
            using (var ms = new MemoryStream(policyDocument))
            {
                var scope = new Scope(new ComStreamLocation(new Utilities.ComStream(ms)) { UseXml = isXml }, phase);
                var settingsInPolicy = scope.FilterSets.SelectMany(fs => fs.Settings).Where(s => s.Value.Configured).Select(s => s.Key).ToArray();

                // For example, a setting with category X and name Y needs the entry X\Y in the
                // whitelist; x\y also matches because the comparison ignores case.
                return settingsInPolicy.All(s => s.SupportedVersions.CanWrite(versionToken) && (!whitelist.Any() || whitelist.Contains(s.Category + @"\" + s.Name, StringComparer.OrdinalIgnoreCase)));
            }
        }

        /// <summary>
        /// Builds the per-phase reports and serializes them as one DifferenceReport array; this XML
        /// is the input FormatDifferenceReport expects.
        /// </summary>
        public string CreateDifferenceReport(byte[] startDocument, byte[] endDocument, CGPDocumentType documentType, bool isXml)
        {
            IEnumerable<DifferenceReport> diff;
            switch (documentType)
            {
                case CGPDocumentType.Computer:
                    diff = CreateDifferenceReport(startDocument, endDocument, Utilities.Phase.Computer, isXml);
                    break;
                case CGPDocumentType.User:
                    diff = CreateDifferenceReport(startDocument, endDocument, Utilities.Phase.User, isXml);
                    break;
                case CGPDocumentType.Combined:
                    var documentsStart = ReadCombinedStream(startDocument);
                    var documentsEnd = ReadCombinedStream(endDocument);
                    // Each start part is joined with the end part of the same phase, and the
                    // one-element results are flattened. ReadCombinedStream yields computer then
                    // user, so this gives one report per phase in that order.
                    diff = documentsStart.GroupJoin(documentsEnd, p => p.Key, p => p.Key, (s, e) => CreateDifferenceReport(s.Value, e.First().Value, s.Key, isXml)).SelectMany(d => d);
                    break;
                default:
                    throw new ArgumentException("Document type not recognized: " + documentType, "documentType");
            }

            var report = new StringBuilder();
            using (var writer = XmlWriter.Create(report))
            {
                // diff is lazy; ToArray runs the per-phase iterators here, which load both scopes
                // and build the reports.
                Serializer.WriteObject(writer, diff.ToArray());
            }

            return report.ToString();
        }
        
        /// <summary>
        /// An iterator that yields exactly one report, so that the combined case can flatten it
        /// with SelectMany. Both scopes use the same phase and the same XML flag.
        /// </summary>
        private static IEnumerable<DifferenceReport> CreateDifferenceReport(byte[] startDocument, byte[] endDocument, Utilities.Phase phase, bool isXml)
        {
            if (startDocument == null)
                startDocument = new byte[] { }; // acceptable to pass null instead of an empty document to indicate no start.

            if (endDocument == null)
                endDocument = new byte[] { }; // acceptable to pass null instead of an empty end document to indicate no settings.

            using (var mss = new MemoryStream(startDocument))
            using (var mse = new MemoryStream(endDocument))
            {
                var sscs = new ComStreamLocation(new Utilities.ComStream(mss)) { UseXml = isXml };
                var sscs_start = new Scope(sscs, phase);

                var ssce = new ComStreamLocation(new Utilities.ComStream(mse)) { UseXml = isXml };
                var sscs_end = new Scope(ssce, phase);

                yield return new DifferenceReport(sscs_start, sscs_end);
            }
        }

        /// <summary>
        /// Switches the resource culture so every message comes out in cultureName, deserializes
        /// the XML from CreateDifferenceReport and writes one line per change. The finally block
        /// restores the previous culture even when culture creation or parsing throws.
        /// </summary>
        public string FormatDifferenceReport(string cultureName, string report)
        {
            var startingCulture = Resources.Strings.Culture;

            try
            {
                Resources.Strings.Culture = CultureInfo.CreateSpecificCulture(cultureName);

                DifferenceReport[] differences;
                using (var sr = new StringReader(report))
                {
                    differences = (DifferenceReport[])Serializer.ReadObject(XmlReader.Create(sr));
                }

                var lines = new List<string>();
                foreach (var diff in differences)
                {
                    // Lines for each phase are written in a fixed order: added sets with their
                    // filters and settings, then deleted sets, then changed sets.
                    if (diff.FilterSetsAdded != null)
                        foreach (var fs in diff.FilterSetsAdded)
                        {
                            lines.Add(Resources.Strings.FilterSetAdded(fs.Name));
                            if (fs.Disabled)
                                lines.Add(Resources.Strings.FilterSetDisabled(fs.Name));
                            if (fs.Description != null)
                                lines.Add(Resources.Strings.FilterSetDescriptionChanged(fs.Name, fs.Description.Replace('\n', ' ')));

                            if (fs.Filters != null)
                                lines.AddRange(fs.Filters.Select(f => Resources.Strings.FilterAdded(fs.Name, FilterDesc(f.Type, f.Data))));

                            if (fs.Settings != null)
                                lines.AddRange(fs.Settings.Select(SettingDesc).Select(s => Resources.Strings.SettingAdded(fs.Name, s.Key, s.Value)));
                        }

                    if (diff.FilterSetsDeleted != null)
                        lines.AddRange(diff.FilterSetsDeleted.Select(fs => Resources.Strings.FilterSetDeleted(fs.Name)));

                    if (diff.FilterSetsChanged != null)
                        foreach (var fs in diff.FilterSetsChanged)
                        {
                            // After a rename line, all later lines for the set use the new name in
                            // Name.Value.
                            if (fs.Name.Key != fs.Name.Value)
                                lines.Add(Resources.Strings.FilterSetNameChanged(fs.Name.Key, fs.Name.Value));

                            if (fs.Priority != null)
                                lines.Add(Resources.Strings.FilterSetPriorityChanged(fs.Name.Value, fs.Priority.Value.Key, fs.Priority.Value.Value));

                            // Enabled holds old and new; only the new value chooses between the
                            // enabled and the disabled message.
                            if (fs.Enabled != null)
                                lines.Add(fs.Enabled.Value.Value ? Resources.Strings.FilterSetEnabled(fs.Name.Value) : Resources.Strings.FilterSetDisabled(fs.Name.Value));

                            if (fs.Description != null)
                                lines.Add(Resources.Strings.FilterSetDescriptionChanged(fs.Name.Value, fs.Description.Value.Value.Replace('\n', ' ')));


                            if (fs.FiltersAdded != null)
                                lines.AddRange(fs.FiltersAdded.Select(f => Resources.Strings.FilterAdded(fs.Name.Value, FilterDesc(f.Type, f.Data))));

                            if (fs.FiltersDeleted != null)
                                lines.AddRange(fs.FiltersDeleted.Select(f => Resources.Strings.FilterDeleted(fs.Name.Value, FilterDesc(f.Type, f.Data))));

                            // FilterDesc is run on both the old and the new metadata to describe
                            // the filter before and after.
                            if (fs.FiltersChanged != null)
                                lines.AddRange(fs.FiltersChanged.Select(f => Resources.Strings.FilterChanged(fs.Name.Value, FilterDesc(f.Type, f.Data.Key), FilterDesc(f.Type, f.Data.Value))));

                            if (fs.SettingsAdded != null)
                                lines.AddRange(fs.SettingsAdded.Select(SettingDesc).Select(s => Resources.Strings.SettingAdded(fs.Name.Value, s.Key, s.Value)));

                            if (fs.SettingsDeleted != null)
                                lines.AddRange(fs.SettingsDeleted.Select(SettingDesc).Select(s => Resources.Strings.SettingDeleted(fs.Name.Value, s.Key)));

                            if (fs.SettingsChanged != null)
                                foreach (var s in fs.SettingsChanged)
                                {
                                    var desc = SettingDesc(s);

                                    // A state or data change gives one line and a comment change
                                    // gives another, so one setting can produce two lines; a null
                                    // value text is printed as empty text.
                                    if (s.State != null || s.Data != null)
                                        lines.Add(Resources.Strings.SettingChanged(fs.Name.Value, desc.Key, desc.Value ?? string.Empty));

                                    if (s.Comment != null)
                                        lines.Add(Resources.Strings.SettingCommentChanged(fs.Name.Value, desc.Key, s.Comment.Value.Value.Replace('\n', ' ')));
                                }
                        }
                }

                // When there are no differences the result is an empty string.
                return string.Join(Environment.NewLine, lines.ToArray());
            }
            finally
            {
                Resources.Strings.Culture = startingCulture;
            }
        }

        /// <summary>
        /// Resolves the filter registered under the upper-cased type, so a type of "abc" looks up
        /// the registration "ABC". The filter is then loaded from the base64 data, and its synopsis
        /// is returned.
        /// </summary>
        private static string FilterDesc(string type, string data)
        {
            var filter = Container.Resolve<Filters.IFilter>(type.ToUpperInvariant());
            filter.Deserialize(Convert.FromBase64String(data));

            return filter.Synopsis;
        }

        /// <summary>
        /// Returns the display name and value text for an added setting. An unknown registry path
        /// falls back to its last segment, so A\B\C gives C, with Enabled or Disabled. A
        /// non-boolean setting shows its summarized value only in state 1 and the default-value
        /// text otherwise. A boolean setting summarizes 1 or 0 as a four-byte integer.
        /// </summary>
        private static KeyValuePair<string, string> SettingDesc(SerializedSetting setting)
        {
            var state = setting.State == 1; //enabled

            var definition = Container.Resolve<ContainerData.SettingDefinitions>().FirstOrDefault(d => d.RegistryPath == setting.RegistryPath);
            if (definition == null)
                return new KeyValuePair<string, string>(Path.GetFileName(setting.RegistryPath), state ? Resources.Strings.Enabled : Resources.Strings.Disabled);
            else if (!definition.IsBooleanSetting)
                return new KeyValuePair<string, string>(definition.DisplayName, state ? definition.SummaryString(setting.Value).Replace('\n', ' ') : Resources.Strings.SettingDefaultValue);
            else
                return new KeyValuePair<string, string>(definition.DisplayName, definition.SummaryString(BitConverter.GetBytes(state ? 1 : 0)));
        }

        /// <summary>
        /// The value text is null when there is nothing to show: an unknown path, a boolean setting
        /// whose state did not change, or a non-boolean one whose new state is not 2 and whose data
        /// did not change. A new state of 2 shows the default-value text ahead of any data summary.
        /// </summary>
        private static KeyValuePair<string, string> SettingDesc(ChangedSetting setting)
        {
            var definition = Container.Resolve<ContainerData.SettingDefinitions>().FirstOrDefault(d => d.RegistryPath == setting.RegistryPath);
            
            if (definition == null)
                return new KeyValuePair<string, string>(Path.GetFileName(setting.RegistryPath), null);
            else if (definition.IsBooleanSetting)
                return new KeyValuePair<string, string>(definition.DisplayName, setting.State == null ? null : definition.SummaryString(BitConverter.GetBytes(setting.State.Value.Value == 1 ? 1 : 0)));
            else 
                return new KeyValuePair<string, string>(definition.DisplayName, setting.State != null && setting.State.Value.Value == 2 ? Resources.Strings.SettingDefaultValue : setting.Data != null ? definition.SummaryString(setting.Data.Value.Value).Replace('\n', ' ') : null);
        }

        /// <summary>
        /// A combined document starts with two little-endian Int32 lengths, computer first and then
        /// user, followed by the computer bytes and the user bytes. Null input or input under 8
        /// bytes yields two empty parts, and a length of zero or less gives an empty part. For
        /// example, lengths 10 and 0 give the computer part the next 10 bytes and leave the user
        /// part empty.
        /// </summary>
        private static IEnumerable<KeyValuePair<Utilities.Phase, byte[]>> ReadCombinedStream(byte[] policyDocument)
        {
            if (policyDocument == null || policyDocument.Length < 8)
            {
                yield return new KeyValuePair<Utilities.Phase, byte[]>(Utilities.Phase.Computer, new byte[0]);
                yield return new KeyValuePair<Utilities.Phase, byte[]>(Utilities.Phase.User, new byte[0]);
                yield break;
            }

            using (var ms = new MemoryStream(policyDocument))
            using (var reader = new BinaryReader(ms))
            {
                var computerLength = reader.ReadInt32();
                var userLength = reader.ReadInt32();

                yield return new KeyValuePair<Utilities.Phase, byte[]>(Utilities.Phase.Computer, computerLength > 0 ? reader.ReadBytes(computerLength) : new byte[0]);
                yield return new KeyValuePair<Utilities.Phase, byte[]>(Utilities.Phase.User, userLength > 0 ? reader.ReadBytes(userLength) : new byte[0]);
            }
        }

        /// <summary>
        /// Built for the DifferenceReport array type, so the same instance writes reports and reads
        /// them back.
        /// </summary>
        private static DataContractSerializer Serializer
        {
            get
            {
                if (_serializer == null)
                    _serializer = new DataContractSerializer(typeof(CGPPolicyAnalyzer.DifferenceReport[]));

                return _serializer;
            }
        }

        /// <summary>
        /// Fetched once from GpoModelContainer; FilterDesc and SettingDesc resolve filters and
        /// setting definitions from it.
        /// </summary>
        private static IUnityContainer Container
        {
            get
            {
                if (_container == null)
                    _container = DataModel.ContainerData.GpoModelContainer.GetContainer();

                return _container;
            }
        }

        /// <summary>
        /// Starts with every start item counted as deleted. Each end item takes the first remaining
        /// start item that equals accepts, moving the pair (start, end) into updated, or else it is
        /// added, so each start item is matched at most once. Example: start [A, B] and end [B',
        /// C], where B matches B', give deleted [A], updated [(B, B')] and added [C].
        /// </summary>
        private static void DiffList<T>(IEnumerable<T> start, IEnumerable<T> end, Func<T, T, bool> equals, out List<T> added, out List<KeyValuePair<T, T>> updated, out List<T> deleted) where T : class
        {
            deleted = new List<T>(start);
            added = new List<T>();
            updated = new List<KeyValuePair<T, T>>();

            foreach (var curr in end)
            {
                var deletedOriginal = deleted.FirstOrDefault(t => equals(t, curr));
                if (deletedOriginal != null)
                {
                    deleted.Remove(deletedOriginal);
                    updated.Add(new KeyValuePair<T, T>(deletedOriginal, curr));
                }
                else
                {
                    added.Add(curr);
                }
            }
        }

        /// <summary>
        /// Backing fields for the Serializer and Container properties, which fill them on first
        /// read.
        /// </summary>
        private static DataContractSerializer _serializer;
        private static IUnityContainer _container;
    }
}
