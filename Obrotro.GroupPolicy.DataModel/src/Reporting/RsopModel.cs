using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ScriptingLib;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    /// <summary>
    /// Centralized reference to the models of the current resultant sets of policy: per phase the
    /// policies with their filter results, the filter evidence and the winning settings.
    /// </summary>
    public class RsopModel
    {
        private const string EvidencePrefix = "Evidence_";

        public static RsopModel ComputerModel
        {
            get;
            private set;
        }

        public static RsopModel UserModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the policies of each merged GPO: those with filters and those that set a value.
        /// </summary>
        public IList<PolicyReport> Policies { get; private set; }

        /// <summary>
        /// Gets the filter evidence the merge saw, as readable name and value.
        /// </summary>
        public IList<KeyValuePair<string, string>> Evidence { get; private set; }

        /// <summary>
        /// Gets the winning settings.
        /// </summary>
        public IList<RsopSetting> Settings { get; private set; }

        private RsopModel(IGPFResultantSetOfPolicy rsop)
        {
            var container = GpoModelContainer.GetContainer();

            Policies = (from document in rsop.Documents
                        let filterRows = document.Settings.Where(s => !s.Name.StartsWith(EvidencePrefix, StringComparison.Ordinal)).ToArray()
                        let policies = filterRows.Select(s => PolicyOf(s.Name))
                                                 .Concat(rsop.Values.Where(v => v.Document == document.Name).Select(v => v.Policy))
                                                 .Distinct()
                        from policy in policies
                        select new PolicyReport(document.Name,
                                                policy,
                                                filterRows.Where(s => PolicyOf(s.Name) == policy)
                                                          .Select(s => new Dictionary<string, object>(s.Parameters)),
                                                container)).ToList();

            Evidence = (from document in rsop.Documents
                        from setting in document.Settings
                        where setting.Name.StartsWith(EvidencePrefix, StringComparison.Ordinal)
                        let definition = FilterDefinition.FilterDefinitions.Values.FirstOrDefault(d => d.Name == (string)setting.Parameters["Type"])
                        where definition != null
                        select definition.TranslateFilterEvidence(
                            new KeyValuePair<string, byte[]>((string)setting.Parameters["Name"], (byte[])setting.Parameters["Value"])))
                        .Distinct().ToList();

            var definitions = container.Resolve<SettingDefinitions>().ToArray();
            Settings = rsop.Values.Select(v => new RsopSetting(v, definitions)).ToList();
        }

        /// <summary>
        /// Create the models from the resultant sets of policy.  Use the returned object to 
        /// release these references when finished.
        /// </summary>
        internal static IDisposable CreateModels(IGPFResultantSetOfPolicy computer, IGPFResultantSetOfPolicy user)
        {
            // A null set leaves the previous model in place rather than clearing it.
            if (computer != null) ComputerModel = new RsopModel(computer);
            if (user != null) UserModel = new RsopModel(user);
            return new ModelDisposer();
        }

        /// <summary>
        /// Create the model of one phase from its resultant set of policy.
        /// </summary>
        internal static IDisposable CreateModels(IGPFResultantSetOfPolicy rsop, Phase phase)
        {
            return phase == Phase.Computer ? CreateModels(rsop, null) : CreateModels(null, rsop);
        }

        /// <summary>
        /// The filter settings of a policy are named by the encoded policy and the filter's
        /// position, e.g. "ctxgroup_00_6869_0".
        /// </summary>
        private static string PolicyOf(string settingName)
        {
            return settingName.Substring(0, settingName.LastIndexOf('_'));
        }

        class ModelDisposer : IDisposable
        {
            public void Dispose()
            {
                ComputerModel = null;
                UserModel = null;
                GC.SuppressFinalize(this);
            }
        }
    }

    /// <summary>
    /// A winning registry value, named by the setting that writes it where one is installed.
    /// </summary>
    public class RsopSetting
    {
        internal RsopSetting(GPFRsopValue value, IEnumerable<SettingDefinition> definitions)
        {
            Gpo = value.Document;
            try
            {
                Policy = value.Policy.DecodeName();
            }
            catch (FormatException)
            {
                Policy = value.Policy;
            }

            // The stored path is the setting's key below the policy root, e.g.
            // Software\Policies\Obrotro\1\User\CdmPolicies for the key CdmPolicies.
            var definition = definitions.FirstOrDefault(d => d.InstalledSettingType
                && string.Equals(d.RegistryValueName, value.Name, StringComparison.OrdinalIgnoreCase)
                && value.Path.EndsWith("\\" + d.RegistryKey, StringComparison.OrdinalIgnoreCase));
            Name = definition != null ? definition.DisplayName : value.Path + "\\" + value.Name;
            Value = definition != null ? definition.SummaryString(value.Value) : ValueText(value.Type, value.Value);
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public string Policy { get; private set; }

        public string Gpo { get; private set; }

        /// <summary>
        /// Registry data as text: strings, DWORDs and multi-strings read, other data in hex.
        /// </summary>
        private static string ValueText(int type, byte[] value)
        {
            switch ((RegistryType)type)
            {
                case RegistryType.String:
                case RegistryType.ExpandString:
                    return Encoding.Unicode.GetString(value).TrimEnd('\0');
                case RegistryType.Dword:
                    return value.Length >= 4 ? BitConverter.ToInt32(value, 0).ToString(CultureInfo.CurrentCulture) : string.Empty;
                case RegistryType.MultiString:
                    return Encoding.Unicode.GetString(value).TrimEnd('\0').Replace('\0', ';');
                default:
                    return BitConverter.ToString(value);
            }
        }
    }
}
