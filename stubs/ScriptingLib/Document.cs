// Stand-in for the native policy engine (ScriptingLib): policy documents (metadata, groups, settings,
// attributes, inputs, parameters, data sets) kept in memory, loaded from and saved to the stand-in's own
// XML in a file or a COM IStream, and validated. The native engine's own document files are not readable
// by it: Load reads this XML whatever the format flags say, and Save always writes it. Flags that name the
// local policy keep the document in the machine's local group-policy store instead (GPFStorage.DocumentLocation).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using IStream = System.Runtime.InteropServices.ComTypes.IStream;

namespace ScriptingLib
{
    public interface IGPFDocument
    {
        string Namespace { get; set; }
        IGPFMetaDataStringCollection MetaData { get; }
        IGPFGroupCollection Groups { get; }
        IGPFAttributeCollection Attributes { get; }
        IGPFDocumentInformation DocumentInformation { get; }
        object Load(object location, string fileName, int flags);
        object Save(object location, string fileName, int flags);
        IGPFLog Validate();
        IGPFMetaDataString CreateMetaDataString(string name, string text);
        IGPFGroup CreateGroup(string name);
        IGPFAttribute CreateAttribute(string name, IGPFObjectType type);
        IGPFDataSet CreateDataSet(string name);
    }

    public interface IGPFDocumentInformation
    {
        string FilePath { get; }
    }

    public interface IGPFMetaDataString
    {
        string Name { get; }
        string Text { get; }
    }

    public interface IGPFMetaDataStringCollection : IEnumerable
    {
        IGPFMetaDataString this[string name] { get; }
    }

    public interface IGPFGroupCollection : IEnumerable
    {
        int Count { get; }
        IGPFGroup this[int index] { get; }
    }

    public interface IGPFGroup
    {
        string Name { get; }
        string Description { get; }
        IGPFGroup Parent { get; }
        IGPFGroupCollection Groups { get; }
        IEnumerable Settings { get; }
        IGPFMetaDataStringCollection MetaData { get; }
        IGPFMetaDataString CreateMetaDataString(string name, string text);
        IGPFSetting CreateSetting(string name, IGPFObjectType type);
    }

    public interface IGPFSetting
    {
        IGPFObjectType Type { get; }
        IGPFInputCollection Inputs { get; }
        IGPFMetaDataStringCollection MetaData { get; }
        IGPFMetaDataString CreateMetaDataString(string name, string text);
    }

    public interface IGPFAttributeCollection
    {
        IGPFAttribute this[string name] { get; }
    }

    public interface IGPFAttribute
    {
        IGPFInputCollection Inputs { get; }
    }

    public interface IGPFInputCollection : IEnumerable
    {
        /// <summary>By name, or by 1-based position.</summary>
        IGPFInput this[object index] { get; }
    }

    public interface IGPFInput
    {
        string Source { get; set; }
        IEnumerable Parameters { get; }
        IGPFParameter CreateParameter(string name);
    }

    public interface IGPFParameter
    {
        string Name { get; }
        object Value { get; }
        GPFParameterValueType ValueType { get; }
        void SetStringValue(string value);
        void SetIntegerValue(int value);
        void SetExpression(string expression);
        void SetValue(GPFParameterValueType type, object value);
    }

    public interface IGPFDataSet
    {
        IGPFDataSetColumn CreateColumn(string name, string type);
        IGPFDataSetRow CreateRow();
    }

    /// <summary>A column of a data set (its name and type stay with the data set).</summary>
    public interface IGPFDataSetColumn
    {
    }

    public interface IGPFDataSetRow
    {
        IGPFParameter CreateParameter(string column);
    }

    internal sealed class GPFDocument : IGPFDocument, IGPFDocumentInformation
    {
        private const string Root = "GPFDocument";
        private GPFMetaData _metaData = new GPFMetaData();
        private GPFGroupCollection _groups = new GPFGroupCollection();
        private GPFAttributeCollection _attributes = new GPFAttributeCollection();

        internal GPFDocument(GPFDocumentTarget target, string ns)
        {
            Target = target;
            Namespace = ns;
        }

        internal GPFDocumentTarget Target { get; }

        /// <summary>The document name: the stream name given to Load, or the file name.</summary>
        internal string Name { get; private set; } = string.Empty;
        internal List<GPFDataSet> DataSets { get; private set; } = new List<GPFDataSet>();
        internal IEnumerable<GPFGroup> GroupList => _groups.Items;

        public string Namespace { get; set; }
        public IGPFMetaDataStringCollection MetaData => _metaData;
        public IGPFGroupCollection Groups => _groups;
        public IGPFAttributeCollection Attributes => _attributes;
        public IGPFDocumentInformation DocumentInformation => this;
        /// <summary>The last file loaded or saved; empty for streams.</summary>
        public string FilePath { get; private set; } = string.Empty;

        public IGPFMetaDataString CreateMetaDataString(string name, string text) => _metaData.Create(name, text);

        public IGPFGroup CreateGroup(string name)
        {
            var group = new GPFGroup(name, null);
            _groups.Items.Add(group);
            return group;
        }

        public IGPFAttribute CreateAttribute(string name, IGPFObjectType type)
        {
            var attribute = new GPFAttribute(name, type);
            _attributes.Items.RemoveAll(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
            _attributes.Items.Add(attribute);
            return attribute;
        }

        public IGPFDataSet CreateDataSet(string name)
        {
            var dataSet = new GPFDataSet(name);
            DataSets.RemoveAll(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            DataSets.Add(dataSet);
            return dataSet;
        }

        internal GPFDataSet DataSet(string name)
            => DataSets.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));

        internal GPFAttribute Attribute(string name) => (GPFAttribute)_attributes[name];

        /// <summary>
        /// Replaces the content with the document read from a path (location, or location\fileName) or
        /// an IStream (read from its start; fileName names the document). A missing file or folder
        /// throws FileNotFoundException or DirectoryNotFoundException; anything that is not the
        /// stand-in's XML throws InvalidDataException.
        /// </summary>
        public object Load(object location, string fileName, int flags)
        {
            string path;
            XElement root = GPFStorage.ReadXml(GPFStorage.DocumentLocation(location, Target, flags), fileName, Root, out path);

            _metaData = new GPFMetaData();
            _groups = new GPFGroupCollection();
            _attributes = new GPFAttributeCollection();
            DataSets = new List<GPFDataSet>();
            Namespace = (string)root.Attribute("namespace");
            Name = path != null ? Path.GetFileName(path) : fileName ?? string.Empty;
            if (path != null) FilePath = path;

            GPFStorage.ReadMetaData(root, _metaData);
            foreach (XElement element in root.Elements("Attribute"))
            {
                var attribute = new GPFAttribute((string)element.Attribute("name"),
                    GPFObjectTypeInfo.ByName((string)element.Attribute("type"), GPFObjectType.GPFObjectType_Attribute), false);
                GPFStorage.ReadInputs(element, attribute.InputList);
                _attributes.Items.Add(attribute);
            }
            foreach (XElement element in root.Elements("DataSet"))
            {
                var dataSet = (GPFDataSet)CreateDataSet((string)element.Attribute("name"));
                foreach (XElement column in element.Elements("Column"))
                {
                    dataSet.CreateColumn((string)column.Attribute("name"), (string)column.Attribute("type"));
                }
                foreach (XElement row in element.Elements("Row"))
                {
                    var created = dataSet.CreateRow();
                    foreach (XElement cell in row.Elements("Parameter"))
                    {
                        GPFStorage.ReadParameter(cell, (GPFParameter)created.CreateParameter((string)cell.Attribute("name")));
                    }
                }
            }
            foreach (XElement element in root.Elements("Group"))
            {
                var group = new GPFGroup((string)element.Attribute("name"), null) { Description = (string)element.Attribute("description") ?? string.Empty };
                GPFStorage.ReadMetaData(element, group.MetaDataList);
                foreach (XElement settingElement in element.Elements("Setting"))
                {
                    var setting = new GPFSetting((string)settingElement.Attribute("name"),
                        GPFObjectTypeInfo.ByName((string)settingElement.Attribute("type"), GPFObjectType.GPFObjectType_ClientSetting), false);
                    GPFStorage.ReadMetaData(settingElement, setting.MetaDataList);
                    GPFStorage.ReadInputs(settingElement, setting.InputList);
                    group.SettingList.Add(setting);
                }
                _groups.Items.Add(group);
            }
            return new GPFLog();
        }

        /// <summary>
        /// Writes the document as XML to a path (location, or location\fileName; the folder must exist)
        /// or to an IStream from its start, leaving the stream at the end of what was written.
        /// </summary>
        public object Save(object location, string fileName, int flags)
        {
            var root = new XElement(Root, new XAttribute("namespace", Namespace ?? string.Empty),
                GPFStorage.WriteMetaData(_metaData),
                _attributes.Items.Select(a => new XElement("Attribute", new XAttribute("name", a.Name),
                    new XAttribute("type", a.Type.Name), GPFStorage.WriteInputs(a.InputList))),
                DataSets.Select(d => new XElement("DataSet", new XAttribute("name", d.Name),
                    d.Columns.Select(c => new XElement("Column", new XAttribute("name", c.Name), new XAttribute("type", c.Type))),
                    d.Rows.Select(r => new XElement("Row", r.Cells.Values.Select(GPFStorage.WriteParameter))))),
                _groups.Items.Select(g => new XElement("Group", new XAttribute("name", g.Name),
                    new XAttribute("description", g.Description), GPFStorage.WriteMetaData(g.MetaDataList),
                    g.SettingList.Select(s => new XElement("Setting", new XAttribute("name", s.Name),
                        new XAttribute("type", s.Type.Name), GPFStorage.WriteMetaData(s.MetaDataList),
                        GPFStorage.WriteInputs(s.InputList))))));

            object store = GPFStorage.DocumentLocation(location, Target, flags);
            if (store != location)
                Directory.CreateDirectory((string)store);
            string path = GPFStorage.WriteXml(store, fileName, root);
            if (path != null)
            {
                FilePath = path;
                Name = Path.GetFileName(path);
            }
            return new GPFLog();
        }

        /// <summary>
        /// One error entry per problem: an unknown or misplaced type, a missing or unset parameter, an
        /// expression that does not parse, a data-set row without a cell for a column, a Source naming
        /// no data set or attribute of this document. No entries means valid.
        /// </summary>
        public IGPFLog Validate()
        {
            var log = new GPFLog();
            foreach (GPFAttribute attribute in _attributes.Items)
            {
                ValidateObject(log, "Attribute " + attribute.Name, attribute.Type, GPFObjectType.GPFObjectType_Attribute, attribute.InputList);
            }
            foreach (GPFDataSet dataSet in DataSets)
            {
                for (int i = 0; i < dataSet.Rows.Count; i++)
                {
                    foreach (GPFDataSetColumn column in dataSet.Columns)
                    {
                        GPFParameter cell;
                        if (!dataSet.Rows[i].Cells.TryGetValue(column.Name, out cell) || !cell.IsSet)
                        {
                            log.Error("Missing cell", "Data set " + dataSet.Name + ", row " + (i + 1) + ": no value for column " + column.Name);
                        }
                    }
                }
            }
            foreach (GPFGroup group in _groups.Items)
            {
                foreach (GPFSetting setting in group.SettingList)
                {
                    ValidateObject(log, "Setting " + group.Name + "\\" + setting.Name, setting.Type, GPFObjectType.GPFObjectType_ClientSetting, setting.InputList);
                }
            }
            return log;
        }

        private void ValidateObject(GPFLog log, string what, IGPFObjectType type, GPFObjectType kind, List<GPFInput> inputs)
        {
            var info = type as GPFObjectTypeInfo;
            if (info == null || !info.Known || info.ObjectType != kind)
            {
                log.Error("Unknown type", what + ": " + (type == null ? "no type" : type.Name) + " is not a known " +
                    (kind == GPFObjectType.GPFObjectType_Attribute ? "attribute" : "client setting") + " type");
                return;
            }

            GPFInput input = inputs.FirstOrDefault(i => i.Name == info.InputName);
            foreach (string name in info.Required)
            {
                if (input == null || input.Parameter(name) == null || !input.Parameter(name).IsSet)
                {
                    log.Error("Missing parameter", what + ": parameter " + name + " has no value");
                }
            }

            foreach (GPFInput each in inputs)
            {
                string source = each.Source;
                if (!string.IsNullOrEmpty(source))
                {
                    string name = source.TrimStart('$');
                    if (DataSet(name) == null && _attributes[name] == null)
                    {
                        log.Error("Dangling source", what + ": source " + source + " names no data set or attribute");
                    }
                }
                else if (info == GPFObjectTypeInfo.Subset)
                {
                    log.Error("Missing source", what + ": a subset needs the data set it selects from");
                }

                foreach (GPFParameter parameter in each.ParameterList.Where(p => p.Expression != null))
                {
                    try
                    {
                        GPFExpression.Parse(parameter.Expression);
                    }
                    catch (FormatException e)
                    {
                        log.Error("Bad expression", what + ": parameter " + parameter.Name + ": " + e.Message);
                    }
                }
            }
        }
    }

    internal sealed class GPFMetaDataString : IGPFMetaDataString
    {
        internal GPFMetaDataString(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; }
    }

    /// <summary>Metadata by case-insensitive name; creating an existing name replaces it in place.</summary>
    internal sealed class GPFMetaData : IGPFMetaDataStringCollection
    {
        internal readonly List<IGPFMetaDataString> Items = new List<IGPFMetaDataString>();

        public IGPFMetaDataString this[string name]
            => Items.Find(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));

        internal IGPFMetaDataString Create(string name, string text)
        {
            var created = new GPFMetaDataString(name, text ?? string.Empty);
            int index = Items.FindIndex(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0) Items.Add(created);
            else Items[index] = created;
            return created;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    internal sealed class GPFGroupCollection : IGPFGroupCollection
    {
        internal readonly List<GPFGroup> Items = new List<GPFGroup>();

        public int Count => Items.Count;
        public IGPFGroup this[int index] => Items[index - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    internal sealed class GPFGroup : IGPFGroup
    {
        internal readonly GPFMetaData MetaDataList = new GPFMetaData();
        internal readonly List<GPFSetting> SettingList = new List<GPFSetting>();

        /// <summary>Documents create top-level groups only, so Parent is null and Groups is empty.</summary>
        internal GPFGroup(string name, IGPFGroup parent)
        {
            Name = name;
            Parent = parent;
        }

        public string Name { get; }
        public string Description { get; internal set; } = string.Empty;
        public IGPFGroup Parent { get; }
        public IGPFGroupCollection Groups { get; } = new GPFGroupCollection();
        public IEnumerable Settings => SettingList;
        public IGPFMetaDataStringCollection MetaData => MetaDataList;

        public IGPFMetaDataString CreateMetaDataString(string name, string text) => MetaDataList.Create(name, text);

        public IGPFSetting CreateSetting(string name, IGPFObjectType type)
        {
            var setting = new GPFSetting(name, type, true);
            SettingList.Add(setting);
            return setting;
        }
    }

    internal sealed class GPFSetting : IGPFSetting
    {
        internal readonly GPFMetaData MetaDataList = new GPFMetaData();
        internal readonly List<GPFInput> InputList = new List<GPFInput>();

        /// <summary>Creating a setting of a built-in type creates that type's input.</summary>
        internal GPFSetting(string name, IGPFObjectType type, bool createInputs)
        {
            Name = name;
            Type = type;
            if (createInputs && (type as GPFObjectTypeInfo)?.InputName != null)
                InputList.Add(new GPFInput(((GPFObjectTypeInfo)type).InputName));
        }

        public string Name { get; }
        public IGPFObjectType Type { get; }
        public IGPFInputCollection Inputs => new GPFInputCollection(InputList);
        public IGPFMetaDataStringCollection MetaData => MetaDataList;

        public IGPFMetaDataString CreateMetaDataString(string name, string text) => MetaDataList.Create(name, text);
    }

    internal sealed class GPFAttributeCollection : IGPFAttributeCollection
    {
        internal readonly List<GPFAttribute> Items = new List<GPFAttribute>();

        public IGPFAttribute this[string name]
            => Items.Find(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    internal sealed class GPFAttribute : IGPFAttribute
    {
        internal readonly List<GPFInput> InputList = new List<GPFInput>();

        internal GPFAttribute(string name, IGPFObjectType type, bool createInputs = true)
        {
            Name = name;
            Type = type;
            if (createInputs && (type as GPFObjectTypeInfo)?.InputName != null)
                InputList.Add(new GPFInput(((GPFObjectTypeInfo)type).InputName));
        }

        public string Name { get; }
        public IGPFObjectType Type { get; }
        public IGPFInputCollection Inputs => new GPFInputCollection(InputList);

        internal GPFInput Input => InputList.FirstOrDefault();
    }

    internal sealed class GPFInputCollection : IGPFInputCollection
    {
        private readonly List<GPFInput> _inputs;

        internal GPFInputCollection(List<GPFInput> inputs)
        {
            _inputs = inputs;
        }

        public IGPFInput this[object index]
        {
            get
            {
                var name = index as string;
                if (name != null)
                    return _inputs.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
                int position = Convert.ToInt32(index, CultureInfo.InvariantCulture);
                return position >= 1 && position <= _inputs.Count ? _inputs[position - 1] : null;
            }
        }

        public IEnumerator GetEnumerator() => _inputs.GetEnumerator();
    }

    internal sealed class GPFInput : IGPFInput
    {
        internal readonly List<GPFParameter> ParameterList = new List<GPFParameter>();

        internal GPFInput(string name)
        {
            Name = name;
        }

        public string Name { get; }
        /// <summary>"$name" of a data set (all rows) or subset attribute (its selected rows).</summary>
        public string Source { get; set; }
        public IEnumerable Parameters => ParameterList;

        /// <summary>Creates the named parameter, replacing one of the same name.</summary>
        public IGPFParameter CreateParameter(string name)
        {
            var parameter = new GPFParameter(name);
            int index = ParameterList.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0) ParameterList.Add(parameter);
            else ParameterList[index] = parameter;
            return parameter;
        }

        internal GPFParameter Parameter(string name)
            => ParameterList.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A parameter or data-set cell: a value (string, boxed int, bool or byte[]) or an expression text,
    /// evaluated when policy is merged.
    /// </summary>
    internal sealed class GPFParameter : IGPFParameter
    {
        private object _value;

        internal GPFParameter(string name)
        {
            Name = name;
        }

        public string Name { get; }
        /// <summary>The value set; for an expression parameter, the expression text.</summary>
        public object Value => Expression ?? _value;
        public GPFParameterValueType ValueType { get; private set; }
        internal string Expression { get; private set; }
        internal bool IsSet => Expression != null || _value != null;

        public void SetStringValue(string value) => SetValue(GPFParameterValueType.String, value);

        public void SetIntegerValue(int value) => SetValue(GPFParameterValueType.Numeric, value);

        public void SetExpression(string expression)
        {
            Expression = expression;
            _value = null;
            ValueType = GPFParameterValueType.String;
        }

        /// <summary>
        /// Numeric takes an int or any enum; ByteArray takes a byte[] or strings (stored as a
        /// multi-string); String and Boolean take their own type.
        /// </summary>
        public void SetValue(GPFParameterValueType type, object value)
        {
            switch (type)
            {
                case GPFParameterValueType.Numeric:
                    _value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;
                case GPFParameterValueType.Boolean:
                    _value = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                    break;
                case GPFParameterValueType.ByteArray:
                    _value = GPFValue.ToBytes(value);
                    break;
                default:
                    _value = (string)value;
                    break;
            }
            ValueType = type;
            Expression = null;
        }
    }

    internal sealed class GPFDataSet : IGPFDataSet
    {
        private static readonly string[] ColumnTypes = { "string", "integer", "byteArray" };
        internal readonly List<GPFDataSetColumn> Columns = new List<GPFDataSetColumn>();
        internal readonly List<GPFDataSetRow> Rows = new List<GPFDataSetRow>();

        internal GPFDataSet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>Type is "string", "integer" or "byteArray".</summary>
        public IGPFDataSetColumn CreateColumn(string name, string type)
        {
            if (!ColumnTypes.Contains(type))
                throw new ArgumentException("Unknown column type " + type, nameof(type));
            var column = new GPFDataSetColumn(name, type);
            Columns.RemoveAll(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            Columns.Add(column);
            return column;
        }

        public IGPFDataSetRow CreateRow()
        {
            var row = new GPFDataSetRow(this);
            Rows.Add(row);
            return row;
        }

        internal GPFDataSetColumn Column(string name)
            => Columns.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    internal sealed class GPFDataSetColumn : IGPFDataSetColumn
    {
        internal GPFDataSetColumn(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public string Type { get; }
    }

    internal sealed class GPFDataSetRow : IGPFDataSetRow
    {
        private readonly GPFDataSet _dataSet;
        internal readonly Dictionary<string, GPFParameter> Cells = new Dictionary<string, GPFParameter>(StringComparer.OrdinalIgnoreCase);

        internal GPFDataSetRow(GPFDataSet dataSet)
        {
            _dataSet = dataSet;
        }

        /// <summary>The cell of an existing column.</summary>
        public IGPFParameter CreateParameter(string column)
        {
            if (_dataSet.Column(column) == null)
                throw new ArgumentException("Data set " + _dataSet.Name + " has no column " + column, nameof(column));
            return Cells[column] = new GPFParameter(column);
        }

        /// <summary>The value of a column, converted to the column's type.</summary>
        internal object this[string column]
        {
            get
            {
                GPFDataSetColumn definition = _dataSet.Column(column);
                GPFParameter cell;
                if (definition == null || !Cells.TryGetValue(column, out cell) || !cell.IsSet)
                    throw new GPFEvaluationException("No value for column " + column + " of data set " + _dataSet.Name);
                switch (definition.Type)
                {
                    case "integer": return GPFValue.ToInt(cell.Value);
                    case "byteArray": return GPFValue.ToBytes(cell.Value);
                    default: return GPFValue.ToStr(cell.Value);
                }
            }
        }
    }

    /// <summary>Reads and writes the stand-in's XML in a file or an IStream.</summary>
    internal static class GPFStorage
    {
        private const int SeekSet = 0;

        // The GPO-type bits of a document's flags, and their value for the local policy.
        private const int GpoTypeBits = 0xF0;
        private const int LocalGpo = 0x30;

        /// <summary>
        /// The local policy (GPO-type bits 0x30 in the flags) is kept in the machine's local
        /// group-policy store, %SystemRoot%\System32\GroupPolicy, the machine document in Machine and
        /// the user document in User; any other document stays at the location given.
        /// </summary>
        internal static object DocumentLocation(object location, GPFDocumentTarget target, int flags)
        {
            if ((flags & GpoTypeBits) != LocalGpo)
                return location;
            return Path.Combine(Environment.ExpandEnvironmentVariables("%SystemRoot%"), "System32", "GroupPolicy",
                target == GPFDocumentTarget.GroupUser ? "User" : "Machine");
        }

        /// <summary>Reads the XML; path is the full file path, or null for a stream.</summary>
        internal static XElement ReadXml(object location, string fileName, string rootName, out string path)
        {
            byte[] bytes;
            var stream = location as IStream;
            if (stream != null)
            {
                path = null;
                bytes = ReadStream(stream);
            }
            else
            {
                path = FilePath(location, fileName);
                bytes = File.ReadAllBytes(path);
            }

            try
            {
                XElement root = XDocument.Load(new MemoryStream(bytes), LoadOptions.PreserveWhitespace).Root;
                if (root.Name != rootName)
                    throw new InvalidDataException("The root element is not " + rootName + ".");
                return root;
            }
            catch (XmlException e)
            {
                throw new InvalidDataException(
                    "Not a document of the policy engine stand-in (native engine files are not readable by it).", e);
            }
        }

        /// <summary>Writes the XML; returns the full file path, or null for a stream.</summary>
        internal static string WriteXml(object location, string fileName, XElement root)
        {
            var buffer = new MemoryStream();
            var settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                // Carriage returns in metadata text stay as they were.
                NewLineHandling = NewLineHandling.Entitize
            };
            using (XmlWriter writer = XmlWriter.Create(buffer, settings))
            {
                root.Save(writer);
            }
            byte[] bytes = buffer.ToArray();

            var stream = location as IStream;
            if (stream != null)
            {
                stream.Seek(0, SeekSet, IntPtr.Zero);
                stream.Write(bytes, bytes.Length, IntPtr.Zero);
                return null;
            }
            string path = FilePath(location, fileName);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private static string FilePath(object location, string fileName)
        {
            var folder = location as string;
            if (folder == null)
                throw new ArgumentException("The location must be a path or an IStream.", nameof(location));
            return Path.GetFullPath(string.IsNullOrEmpty(fileName) ? folder : Path.Combine(folder, fileName));
        }

        private static byte[] ReadStream(IStream stream)
        {
            var result = new MemoryStream();
            var buffer = new byte[81920];
            IntPtr count = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                stream.Seek(0, SeekSet, IntPtr.Zero);
                while (true)
                {
                    Marshal.WriteInt32(count, 0);
                    stream.Read(buffer, buffer.Length, count);
                    int read = Marshal.ReadInt32(count);
                    if (read <= 0) break;
                    result.Write(buffer, 0, read);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(count);
            }
            return result.ToArray();
        }

        internal static IEnumerable<XElement> WriteMetaData(GPFMetaData metaData)
            => metaData.Items.Select(m => new XElement("MetaData", new XAttribute("name", m.Name), m.Text));

        internal static void ReadMetaData(XElement parent, GPFMetaData metaData)
        {
            foreach (XElement element in parent.Elements("MetaData"))
                metaData.Create((string)element.Attribute("name"), element.Value);
        }

        internal static IEnumerable<XElement> WriteInputs(List<GPFInput> inputs)
            => inputs.Select(i => new XElement("Input", new XAttribute("name", i.Name),
                i.Source == null ? null : new XAttribute("source", i.Source),
                i.ParameterList.Select(WriteParameter)));

        internal static void ReadInputs(XElement parent, List<GPFInput> inputs)
        {
            foreach (XElement element in parent.Elements("Input"))
            {
                var input = new GPFInput((string)element.Attribute("name")) { Source = (string)element.Attribute("source") };
                foreach (XElement parameter in element.Elements("Parameter"))
                    ReadParameter(parameter, (GPFParameter)input.CreateParameter((string)parameter.Attribute("name")));
                inputs.Add(input);
            }
        }

        /// <summary>type is Expression, String, Numeric, Boolean or ByteArray (Base64); absent when unset.</summary>
        internal static XElement WriteParameter(GPFParameter parameter)
        {
            var element = new XElement("Parameter", new XAttribute("name", parameter.Name));
            if (parameter.Expression != null)
            {
                element.Add(new XAttribute("type", "Expression"), parameter.Expression);
            }
            else if (parameter.IsSet)
            {
                element.Add(new XAttribute("type", parameter.ValueType), ValueText(parameter.Value));
            }
            return element;
        }

        internal static string ValueText(object value)
        {
            var bytes = value as byte[];
            if (bytes != null) return Convert.ToBase64String(bytes);
            if (value is bool) return (bool)value ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static void ReadParameter(XElement element, GPFParameter parameter)
        {
            string type = (string)element.Attribute("type");
            string text = element.Value;
            switch (type)
            {
                case null:
                    break;
                case "Expression":
                    parameter.SetExpression(text);
                    break;
                case "Numeric":
                    parameter.SetIntegerValue(int.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case "Boolean":
                    parameter.SetValue(GPFParameterValueType.Boolean, XmlConvert.ToBoolean(text));
                    break;
                case "ByteArray":
                    parameter.SetValue(GPFParameterValueType.ByteArray, Convert.FromBase64String(text));
                    break;
                case "String":
                    parameter.SetStringValue(text);
                    break;
                default:
                    throw new InvalidDataException("Unknown parameter type " + type);
            }
        }
    }
}
