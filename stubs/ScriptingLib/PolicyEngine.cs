// Stand-in for the native policy engine (ScriptingLib): merges the documents appended to a policy engine
// into a resultant set of policy (RSoP), using the filter evidence of the component factory, keeps that
// RSoP in its own XML, and reports its winning registry values as plain HTML or XML.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ObrotroRsopInteropLib;

namespace ScriptingLib
{
    public interface IGPFDocumentCollection
    {
        void Append(IGPFDocument document);
    }

    public interface IGPFPolicyEngine
    {
        IGPFDocumentCollection Documents { get; }
        IGPFResultantSetOfPolicy ResultantSetOfPolicy { get; }
        object MergePolicy(uint flags);
    }

    public interface IGPFResultantSetOfPolicy
    {
        /// <summary>The documents merged, in merge order.</summary>
        IList<GPFRsopDocument> Documents { get; }

        /// <summary>The winning registry values, in the order they were first set.</summary>
        IList<GPFRsopValue> Values { get; }

        object Load(object location, string name, int flags);
    }

    /// <summary>A merged document: its name and evaluated FreeformSettings.</summary>
    public sealed class GPFRsopDocument
    {
        internal GPFRsopDocument(string name, IList<GPFRsopSetting> settings)
        {
            Name = name;
            Settings = new ReadOnlyCollection<GPFRsopSetting>(settings);
        }

        public string Name { get; }
        public IList<GPFRsopSetting> Settings { get; }
    }

    /// <summary>A FreeformSetting after the merge: Parameters "Type" and "Name" (strings), "Value" (byte[]).</summary>
    public sealed class GPFRsopSetting
    {
        internal GPFRsopSetting(string name, IDictionary<string, object> parameters)
        {
            Name = name;
            Parameters = new ReadOnlyDictionary<string, object>(parameters);
        }

        public string Name { get; }
        public IDictionary<string, object> Parameters { get; }
    }

    /// <summary>A winning registry value: key path, value name, REG_* type, data, policy, document.</summary>
    public sealed class GPFRsopValue
    {
        internal GPFRsopValue(string path, string name, int type, byte[] value, string policy, string document)
        {
            Path = path;
            Name = name;
            Type = type;
            Value = value;
            Policy = policy;
            Document = document;
        }

        public string Path { get; }
        public string Name { get; }
        public int Type { get; }
        public byte[] Value { get; }
        /// <summary>The Policy parameter of the setting (the encoded policy name).</summary>
        public string Policy { get; }
        public string Document { get; }
    }

    internal sealed class GPFDocumentCollection : IGPFDocumentCollection
    {
        internal readonly List<IGPFDocument> Items = new List<IGPFDocument>();

        public void Append(IGPFDocument document) => Items.Add(document);
    }

    internal sealed class GPFPolicyEngine : IGPFPolicyEngine
    {
        private const int SetValue = 0, DeleteValue = 1, DeleteValues = 2, CreateKey = 3, DeleteKey = 4, DeleteTree = 5, AppendList = 6;
        private readonly GPFClass _gpf;
        private readonly GPFDocumentCollection _documents = new GPFDocumentCollection();
        private readonly GPFResultantSetOfPolicy _rsop = new GPFResultantSetOfPolicy();

        internal GPFPolicyEngine(GPFClass gpf)
        {
            _gpf = gpf;
        }

        public IGPFDocumentCollection Documents => _documents;
        public IGPFResultantSetOfPolicy ResultantSetOfPolicy => _rsop;

        /// <summary>
        /// Applies the documents in the order appended; within a document, groups and settings in order,
        /// and a RegistrySetting once per row of its Source. A later SetValue on the same key path and
        /// value name wins, AppendList appends to a multi-string, the Delete operations remove values.
        /// Each FreeformSetting is evaluated and kept with its document. Problems become log entries.
        /// </summary>
        public object MergePolicy(uint flags)
        {
            var log = new GPFLog();
            IDictionary<string, object> evidence = (_gpf.ComponentFactory as ObrotroRSoPComponentFactoryClass)?.Evidence
                                                   ?? new Dictionary<string, object>();
            var documents = new List<GPFRsopDocument>();
            var values = new List<GPFRsopValue>();

            foreach (IGPFDocument item in _documents.Items)
            {
                var document = item as GPFDocument;
                if (document == null)
                {
                    log.Error("Unknown document", "Only documents of this engine can be merged");
                    continue;
                }

                var merge = new GPFMerge(document, evidence, log);
                var settings = new List<GPFRsopSetting>();
                foreach (GPFGroup group in document.GroupList)
                {
                    foreach (GPFSetting setting in group.SettingList)
                    {
                        string what = document.Name + ": " + group.Name + "\\" + setting.Name;
                        GPFInput input = setting.InputList.FirstOrDefault();
                        if (input == null) continue;
                        if (setting.Type == GPFObjectTypeInfo.FreeformSetting)
                        {
                            merge.Try(what, () => settings.Add(new GPFRsopSetting(setting.Name,
                                input.ParameterList.ToDictionary(p => p.Name, p => p.Name == "Value"
                                    ? GPFValue.ToBytes(merge.Evaluate(p, null))
                                    : (object)GPFValue.ToStr(merge.Evaluate(p, null))))));
                        }
                        else if (setting.Type == GPFObjectTypeInfo.RegistrySetting)
                        {
                            foreach (GPFDataSetRow row in merge.Rows(input.Source, what))
                            {
                                merge.Try(what, () => Apply(values, document.Name, merge, input, row));
                            }
                        }
                    }
                }
                documents.Add(new GPFRsopDocument(document.Name, settings));
            }

            _rsop.Set(documents, values);
            return log;
        }

        private static void Apply(List<GPFRsopValue> values, string documentName, GPFMerge merge, GPFInput input, GPFDataSetRow row)
        {
            Func<string, object> parameter = name =>
            {
                GPFParameter p = input.Parameter(name);
                if (p == null) throw new GPFEvaluationException("Parameter " + name + " is missing");
                return merge.Evaluate(p, row);
            };
            string path = GPFValue.ToStr(parameter("Path"));
            string valueName = GPFValue.ToStr(parameter("Name"));
            int operation = GPFValue.ToInt(parameter("Operation"));
            Predicate<GPFRsopValue> sameValue = v => string.Equals(v.Path, path, StringComparison.OrdinalIgnoreCase)
                                                     && string.Equals(v.Name, valueName, StringComparison.OrdinalIgnoreCase);
            Predicate<GPFRsopValue> sameKey = v => string.Equals(v.Path, path, StringComparison.OrdinalIgnoreCase);

            switch (operation)
            {
                case SetValue:
                case AppendList:
                    int type = GPFValue.ToInt(parameter("Type"));
                    byte[] data = GPFValue.ToBytes(parameter("Value"));
                    string policy = input.Parameter("Policy") == null ? string.Empty : GPFValue.ToStr(parameter("Policy"));
                    int index = values.FindIndex(sameValue);
                    if (operation == AppendList && index >= 0)
                        data = GPFValue.ToBytes(GPFValue.ToMulti(values[index].Value).Concat(GPFValue.ToMulti(data)).ToArray());
                    var winner = new GPFRsopValue(path, valueName, type, data, policy, documentName);
                    if (index >= 0) values[index] = winner;
                    else values.Add(winner);
                    break;
                case DeleteValue:
                    values.RemoveAll(sameValue);
                    break;
                case DeleteValues:
                case DeleteKey:
                    values.RemoveAll(sameKey);
                    break;
                case DeleteTree:
                    values.RemoveAll(v => sameKey(v) || v.Path.StartsWith(path + "\\", StringComparison.OrdinalIgnoreCase));
                    break;
                case CreateKey:
                    break;
                default:
                    throw new GPFEvaluationException("Unknown registry operation " + operation);
            }
        }
    }

    /// <summary>The evaluation of one document: its attributes' values and the rows its sources select.</summary>
    internal sealed class GPFMerge
    {
        private readonly GPFDocument _document;
        private readonly IDictionary<string, object> _evidence;
        private readonly GPFLog _log;
        private readonly Dictionary<string, List<GPFDataSetRow>> _subsets = new Dictionary<string, List<GPFDataSetRow>>(StringComparer.OrdinalIgnoreCase);

        internal GPFMerge(GPFDocument document, IDictionary<string, object> evidence, GPFLog log)
        {
            _document = document;
            _evidence = evidence;
            _log = log;
        }

        internal void Try(string what, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e) when (e is GPFEvaluationException || e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                _log.Error("Merge failed", what + ": " + e.Message);
            }
        }

        /// <summary>A parameter's value: its expression evaluated against the row (may be null), or its value.</summary>
        internal object Evaluate(GPFParameter parameter, GPFDataSetRow row)
        {
            if (parameter.Expression == null)
                return parameter.Value ?? throw new GPFEvaluationException("Parameter " + parameter.Name + " has no value");
            return GPFExpression.Evaluate(parameter.Expression, new Context(this, row));
        }

        /// <summary>
        /// The rows of a source: all rows of a data set, or the rows of a subset attribute's data set
        /// whose Value holds. No source gives one pass without a row.
        /// </summary>
        internal IEnumerable<GPFDataSetRow> Rows(string source, string what)
        {
            if (string.IsNullOrEmpty(source))
                return new GPFDataSetRow[] { null };

            string name = source.TrimStart('$');
            GPFDataSet dataSet = _document.DataSet(name);
            if (dataSet != null)
                return dataSet.Rows;

            List<GPFDataSetRow> rows;
            if (_subsets.TryGetValue(name, out rows))
                return rows;

            // Cached before it is filled, so a subset that selects from itself gets no rows.
            _subsets[name] = rows = new List<GPFDataSetRow>();
            GPFAttribute attribute = _document.Attribute(name);
            GPFInput input = attribute?.Input;
            if (attribute == null || attribute.Type != GPFObjectTypeInfo.Subset || input == null)
            {
                _log.Error("Dangling source", what + ": source " + source + " names no data set or subset attribute");
            }
            else
            {
                GPFParameter value = input.Parameter("Value");
                foreach (GPFDataSetRow row in Rows(input.Source, attribute.Name))
                {
                    Try(attribute.Name, () =>
                    {
                        if (value == null) throw new GPFEvaluationException("Parameter Value is missing");
                        if (GPFValue.ToBool(Evaluate(value, row))) rows.Add(row);
                    });
                }
            }
            return rows;
        }

        /// <summary>
        /// A RegistryAttributeType (or EnvironmentVariableAttributeType) attribute's value: the evidence
        /// of its valueName (name), typed by valueType; null when there is no such evidence.
        /// </summary>
        private object AttributeValue(string name)
        {
            GPFAttribute attribute = _document.Attribute(name);
            GPFInput input = attribute?.Input;
            if (input == null)
                throw new GPFEvaluationException("No attribute " + name);

            bool registry = attribute.Type == GPFObjectTypeInfo.Registry;
            if (!registry && attribute.Type != GPFObjectTypeInfo.EnvironmentVariable)
                throw new GPFEvaluationException("Attribute " + name + " holds no single value");

            GPFParameter valueName = input.Parameter(registry ? "valueName" : "name");
            if (valueName == null)
                throw new GPFEvaluationException("Attribute " + name + " names no value");

            object value;
            if (!_evidence.TryGetValue(GPFValue.ToStr(Evaluate(valueName, null)), out value) || value == null)
                return null;

            GPFParameter valueType = registry ? input.Parameter("valueType") : null;
            return GPFValue.FromEvidence(value, valueType == null ? 1 : GPFValue.ToInt(Evaluate(valueType, null)));
        }

        private sealed class Context : IGPFExpressionContext
        {
            private readonly GPFMerge _merge;
            private readonly GPFDataSetRow _row;

            internal Context(GPFMerge merge, GPFDataSetRow row)
            {
                _merge = merge;
                _row = row;
            }

            public object Variable(string name)
            {
                if (_row == null)
                    throw new GPFEvaluationException("No row for variable " + name);
                return _row[name.StartsWith("Input.", StringComparison.Ordinal) ? name.Substring(6) : name];
            }

            public object RegistryValue(string name) => _merge.AttributeValue(name);
        }
    }

    internal sealed class GPFResultantSetOfPolicy : IGPFResultantSetOfPolicy, ObrotroRsopInteropLib.IGPFResultantSetOfPolicy
    {
        private const string Root = "GPFResultantSetOfPolicy";

        public IList<GPFRsopDocument> Documents { get; private set; } = new GPFRsopDocument[0];
        public IList<GPFRsopValue> Values { get; private set; } = new GPFRsopValue[0];

        internal void Set(IList<GPFRsopDocument> documents, IList<GPFRsopValue> values)
        {
            Documents = new ReadOnlyCollection<GPFRsopDocument>(documents);
            Values = new ReadOnlyCollection<GPFRsopValue>(values);
        }

        /// <summary>
        /// Reads an RSoP kept as the stand-in's XML from a path or an IStream (as documents do):
        /// Document elements (name) of Setting elements (name) of Parameter elements (name, type
        /// ByteArray in Base64 or String), then Value elements (document, policy, path, name, type;
        /// the data in Base64).
        /// </summary>
        public object Load(object location, string name, int flags)
        {
            string path;
            XElement root = GPFStorage.ReadXml(location, name, Root, out path);
            Set(root.Elements("Document").Select(d => new GPFRsopDocument((string)d.Attribute("name"),
                    d.Elements("Setting").Select(s => new GPFRsopSetting((string)s.Attribute("name"),
                        s.Elements("Parameter").ToDictionary(p => (string)p.Attribute("name"), ReadValue))).ToList())).ToList(),
                root.Elements("Value").Select(v => new GPFRsopValue((string)v.Attribute("path"), (string)v.Attribute("name"),
                    (int)v.Attribute("type"), Convert.FromBase64String(v.Value),
                    (string)v.Attribute("policy"), (string)v.Attribute("document"))).ToList());
            return new GPFLog();
        }

        private static object ReadValue(XElement parameter)
            => (string)parameter.Attribute("type") == "ByteArray" ? (object)Convert.FromBase64String(parameter.Value) : parameter.Value;
    }

    public interface IGPFReportingEngine
    {
        IGPFReport GenerateRsopReport(uint reportType, IGPFResultantSetOfPolicy rsop);
    }

    public interface IGPFReport
    {
        string Report { get; }
    }

    /// <summary>Lists the winning values of an RSoP as an HTML table or as XML.</summary>
    internal sealed class GPFReportingEngine : IGPFReportingEngine
    {
        private readonly IGPFConstants _constants;

        internal GPFReportingEngine(IGPFConstants constants)
        {
            _constants = constants;
        }

        public IGPFReport GenerateRsopReport(uint reportType, IGPFResultantSetOfPolicy rsop)
        {
            Func<GPFRsopValue, string[]> cells = v => new[]
            {
                v.Document, v.Policy, v.Path, v.Name, v.Type.ToString(CultureInfo.InvariantCulture), GPFValue.Display(v.Type, v.Value)
            };
            string[] headings = { "Document", "Policy", "Path", "Name", "Type", "Value" };

            if (reportType == (uint)_constants.ReportTypeHtml)
            {
                return new GPFReport(new XElement("html", new XElement("body", new XElement("table",
                    new XElement("tr", headings.Select(h => new XElement("th", h))),
                    rsop.Values.Select(v => new XElement("tr", cells(v).Select(c => new XElement("td", c))))))).ToString());
            }
            if (reportType == (uint)_constants.ReportTypeGpmcXml)
            {
                return new GPFReport(new XElement("Rsop", rsop.Values.Select(v => new XElement("Value",
                    headings.Zip(cells(v), (h, c) => new XElement(h, c))))).ToString());
            }
            throw new ArgumentException("Unknown report type " + reportType, nameof(reportType));
        }

        private sealed class GPFReport : IGPFReport
        {
            internal GPFReport(string report)
            {
                Report = report;
            }

            public string Report { get; }
        }
    }
}
