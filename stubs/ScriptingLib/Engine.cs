// Stand-in for the native policy engine (ScriptingLib): the engine object (GPFClass), its constants and
// enumerations, and the built-in schema of attribute and client-setting types. The native engine's own
// files (.gpfx schemas, binary or XML policy documents) are not readable by this stand-in; it reads and
// writes only its own XML (see Document.cs).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ScriptingLib
{
    public enum GPFDocumentTarget
    {
        gpfDocTargetStandalone = 0,
        GroupMachine = 1,
        GroupUser = 2,
        LocalGPO = 4
    }

    [System.Flags]
    public enum GPFDocumentFlags
    {
        gpfKeepTouched = 0x1000,
        gpfFilteringUIWriteSearchesWithoutFilters = 0x2000
    }

    public enum GPFDocumentOptions
    {
        GPFDocumentOptions_Binary = 0x100,
        GPFDocumentOptions_Xml = 0x200
    }

    public enum GPFParameterValueType
    {
        String,
        Numeric,
        Boolean,
        ByteArray
    }

    public enum GPFObjectType
    {
        GPFObjectType_ADMX,
        GPFObjectType_Attribute,
        GPFObjectType_ClientSetting
    }

    public enum TRSOPFlags
    {
        RSOP_NoFlags = 0
    }

    // Named by the callers' using aliases only.
    public interface IGPFInformationLinks { }
    public enum GPFDownloadOptions { }
    public enum GPFValueType { }
    public enum GPFConflictSource { }
    public enum GPFOriginalValueType { }

    /// <summary>Marker for the object that supplies filter evidence to a merge.</summary>
    public interface IGPFComponentFactory { }

    public interface IGPFConstants
    {
        GPFDocumentTarget DocumentTargetComputer { get; }
        GPFDocumentTarget DocumentTargetUser { get; }
        int DocumentFormatBinary { get; }
        int ReportTypeHtml { get; }
        int ReportTypeGpmcXml { get; }
    }

    public interface IGPF
    {
        string Company { get; set; }
        string Product { get; set; }
        string Namespace { get; set; }
        string GPClientExtensionId { get; set; }
        string GPEditExtensionId { get; set; }
        IGPFLog Log { get; }
        IGPFConstants Constants { get; }
        IGPFComponentFactory ComponentFactory { get; set; }
        IGPFDocument CreateDocument(GPFDocumentTarget target);
        object LoadSchemas(object streams);
        IGPFResultantSetOfPolicy CreateRsopDocument();
        IGPFPolicyEngine CreatePolicyEngine();
        IGPFReportingEngine CreateReportingEngine();
    }

    public class GPFClass : IGPF
    {
        private readonly GPFLog _log = new GPFLog();

        public string Company { get; set; }
        public string Product { get; set; }
        public string Namespace { get; set; }
        public string GPClientExtensionId { get; set; }
        public string GPEditExtensionId { get; set; }
        public IGPFLog Log => _log;
        public IGPFConstants Constants { get; } = new GPFConstants();
        public IGPFComponentFactory ComponentFactory { get; set; }

        public IGPFDocument CreateDocument(GPFDocumentTarget target) => new GPFDocument(target, Namespace);

        /// <summary>
        /// Returns the built-in schema. Schema streams (.gpfx) are native files this stand-in cannot
        /// read; each one given is logged as a warning and skipped.
        /// </summary>
        public object LoadSchemas(object streams)
        {
            foreach (object stream in (streams as IEnumerable) ?? new object[0])
            {
                _log.Add(GPFLogEntryType.GPFLOGENTRYTYPE_WARNING, "Schema not loaded",
                    "Native schema files are not readable by the policy engine stand-in; only its built-in schema is used.");
            }
            return new IGPFSchema[] { GPFSchema.BuiltIn };
        }

        public IGPFResultantSetOfPolicy CreateRsopDocument() => new GPFResultantSetOfPolicy();

        public IGPFPolicyEngine CreatePolicyEngine() => new GPFPolicyEngine(this);

        public IGPFReportingEngine CreateReportingEngine() => new GPFReportingEngine(Constants);
    }

    internal sealed class GPFConstants : IGPFConstants
    {
        public GPFDocumentTarget DocumentTargetComputer => GPFDocumentTarget.GroupMachine;
        public GPFDocumentTarget DocumentTargetUser => GPFDocumentTarget.GroupUser;
        public int DocumentFormatBinary => (int)GPFDocumentOptions.GPFDocumentOptions_Binary;
        public int ReportTypeHtml => 1;
        public int ReportTypeGpmcXml => 2;
    }

    public interface IGPFSchema
    {
        IEnumerable AttributeTypes { get; }
        IEnumerable ClientSettingTypes { get; }
    }

    public interface IGPFObjectType
    {
        string Name { get; }
        GPFObjectType ObjectType { get; }
        IGPFMetaDataStringCollection MetaData { get; }
    }

    internal sealed class GPFSchema : IGPFSchema
    {
        internal static readonly GPFSchema BuiltIn = new GPFSchema();

        public IEnumerable AttributeTypes =>
            GPFObjectTypeInfo.BuiltIn.Where(t => t.ObjectType == GPFObjectType.GPFObjectType_Attribute).ToArray();

        public IEnumerable ClientSettingTypes =>
            GPFObjectTypeInfo.BuiltIn.Where(t => t.ObjectType == GPFObjectType.GPFObjectType_ClientSetting).ToArray();
    }

    /// <summary>
    /// An attribute or client-setting type: creating an object of the type creates its one input;
    /// Validate checks the parameters the type requires.
    /// </summary>
    internal sealed class GPFObjectTypeInfo : IGPFObjectType
    {
        /// <summary>Rows of the data set named by Source for which the boolean Value holds.</summary>
        internal static readonly GPFObjectTypeInfo Subset = new GPFObjectTypeInfo("SubsetAttribute",
            GPFObjectType.GPFObjectType_Attribute, "Subset", true, "Value");

        /// <summary>The evidence value named valueName, typed by valueType (REG_SZ 1, REG_DWORD 4, REG_MULTI_SZ 7).</summary>
        internal static readonly GPFObjectTypeInfo Registry = new GPFObjectTypeInfo("RegistryAttributeType",
            GPFObjectType.GPFObjectType_Attribute, "Registry", true, "path", "valueName", "valueType");

        internal static readonly GPFObjectTypeInfo EnvironmentVariable = new GPFObjectTypeInfo("EnvironmentVariableAttributeType",
            GPFObjectType.GPFObjectType_Attribute, "EnvironmentVariable", true, "name");

        /// <summary>One registry action per row of its Source (or one without a Source).</summary>
        internal static readonly GPFObjectTypeInfo RegistrySetting = new GPFObjectTypeInfo("RegistrySetting",
            GPFObjectType.GPFObjectType_ClientSetting, "RegistrySetting", true, "Key", "Path", "Name", "Operation", "Type", "Value");

        /// <summary>Named values (Type, Name, Value as bytes) that a merge records per document.</summary>
        internal static readonly GPFObjectTypeInfo FreeformSetting = new GPFObjectTypeInfo("FreeformSetting",
            GPFObjectType.GPFObjectType_ClientSetting, "Input", true, "Type", "Name", "Value");

        internal static readonly GPFObjectTypeInfo[] BuiltIn = { Subset, Registry, EnvironmentVariable, RegistrySetting, FreeformSetting };

        private GPFObjectTypeInfo(string name, GPFObjectType objectType, string inputName, bool known, params string[] required)
        {
            Name = name;
            ObjectType = objectType;
            InputName = inputName;
            Known = known;
            Required = required;
        }

        public string Name { get; }
        public GPFObjectType ObjectType { get; }
        public IGPFMetaDataStringCollection MetaData { get; } = new GPFMetaData();

        internal string InputName { get; }
        internal bool Known { get; }
        internal string[] Required { get; }

        /// <summary>The built-in type of that name, or an unknown type that Validate reports.</summary>
        internal static GPFObjectTypeInfo ByName(string name, GPFObjectType objectType)
            => BuiltIn.FirstOrDefault(t => t.Name == name) ?? new GPFObjectTypeInfo(name, objectType, null, false);
    }
}
