/*
 * Checks, for one sample setting type from each settings assembly, what the data model needs of
 * it. The type's static ReadMetadata dictionary, read by reflection, must name a phase, path,
 * name, internal name and category, and any default must parse into the Value property's type. Its
 * name and explanation must be found by stripping the setting's prefixes from the keys of the
 * assembly's embedded resources, and each generated resource class must yield a text for every
 * string property. The remaining facts use concrete types: a rejected value leaves the old one in
 * place, a committed transaction refuses an enabled setting with no valid value, and the CPU usage
 * setting builds its summaries from its resource texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Xunit;

namespace PolicySettings.Tests
{
    /// <summary>
    /// The jobs each setting class serves for the data model: declare itself, give its display texts,
    /// hold and check a value, and summarise a stored value.
    /// </summary>
    public class SettingJobsTests
    {
        /// <summary>One setting of each assembly (valued, boolean, enumeration and list kinds).</summary>
        public static IEnumerable<object[]> Representatives()
        {
            // Each type becomes a one-element argument array, the shape MemberData needs to pass
            // it as the Type parameter of the theories below.
            return new[]
            {
                typeof(Obrotro.ICA.CdmPolicies.ClientFixedDrives),
                typeof(Obrotro.ConfigMgr.XenAppPolicy.AgentTaskInterval),
                typeof(Obrotro.XenAppPolicy.PCM.FarmName),
                typeof(Obrotro.ICA.EUEMPolicies.IcaRoundTripCalculationInterval),
                typeof(Obrotro.ICA.GraphicsPolicies.DisplayMemoryLimit),
                typeof(Obrotro.ICA.IOPolicies.AllowFileUpload),
                typeof(Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage),
                typeof(Obrotro.Receiver.Policies.StorefrontAccountsList),
                typeof(Obrotro.ICA.UXPolicies.GraphicsQuality),
                typeof(Obrotro.ICA.VCPolicies.AudioBandwidthPercent),
                typeof(Obrotro.XenAppPolicy.VirtualIP.EnhancedCompatibilityPrograms),
                typeof(Obrotro.RalveVan.VirtualDesktopAgent.ControllerRegistrationPort),
                typeof(Obrotro.RalveVan.ProGraphics.ProGraphicsObj),
                typeof(Obrotro.ICAPolicies.IcaListenerPortNumber),
                typeof(Obrotro.ICA.MultimediaPolicies.AudioQuality),
                typeof(Obrotro.ICA.PrintingPolicies.DefaultClientPrinter),
            }.Select(t => new object[] { t });
        }

        /// <summary>
        /// GetMethod finds only a public static ReadMetadata, and Invoke passes no arguments; the
        /// cast requires the result to be a string-to-string dictionary.
        /// </summary>
        private static Dictionary<string, string> Metadata(Type type)
        {
            // As SettingDefinition.Metadata reads it.
            return (Dictionary<string, string>)type.GetMethod("ReadMetadata", BindingFlags.Static | BindingFlags.Public).Invoke(null, null);
        }

        [Theory]
        [MemberData(nameof(Representatives))]
        public void ASettingDeclaresPhasePathNameCategoryAndAUsableDefault(Type type)
        {
            var metadata = Metadata(type);

            // The anchors require the whole entry to be one of the forms "$t:Phase.User",
            // "$t:Phase.Machine", "$cpt:Phase.User" or "$cpt:Phase.Machine", with nothing before
            // or after.
            Assert.Matches(@"^\$(cpt|t):Phase\.(User|Machine)$", metadata["Template.Parameter.phase"]);
            // A key that is absent throws KeyNotFoundException from the indexer, so the test fails
            // there rather than in NotEmpty.
            Assert.NotEmpty(metadata["template.parameter.path"]);
            Assert.NotEmpty(metadata["Template.Parameter.name"]);
            Assert.NotEmpty(metadata["Template.InternalName"]);
            Assert.NotEmpty(metadata["ObrotroCategory"]);

            // The default is checked only for settings that have both a Value property and a
            // "default" entry; a setting lacking either passes on the checks above alone.
            PropertyInfo value = type.GetProperty("Value");
            string text;
            if (value != null && metadata.TryGetValue("default", out text))
            {
                Type valueType = value.PropertyType;
                if (valueType.IsEnum)
                {
                    // The data model finds the enumeration under the setting's namespace.
                    string name = metadata["enumerationType"];
                    var attribute = (SettingEnumAttribute)Attribute.GetCustomAttribute(valueType, typeof(SettingEnumAttribute));
                    Assert.Equal(type.Namespace, valueType.Namespace);
                    // The metadata may name the enumeration either by its CLR name or by the
                    // InternalName of its SettingEnumAttribute.
                    Assert.True(valueType.Name == name || attribute.InternalName == name);
                    // Enum.Parse throws ArgumentException when the default names no member of the
                    // enum, which fails the test; its result is not used.
                    Enum.Parse(valueType, text);
                }
                else if (valueType != typeof(string))
                {
                    // The default must convert culture-invariantly to the property's type, e.g.
                    // "90" to an int. String defaults need no conversion and are not checked.
                    Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
                }
            }
        }

        [Theory]
        [MemberData(nameof(Representatives))]
        public void ASettingFindsItsNameAndExplanationInTheEmbeddedResources(Type type)
        {
            // As SettingDefinition.BuildStringTables does: every key of the assembly's resources,
            // stripped of the setting's prefix; two keys stripping alike would fail ToDictionary.
            string internalName = type.Namespace + "." + Metadata(type)["Template.InternalName"];
            // GetResourceSet is called with createIfNotExists and tryParents both true, so a
            // culture with no satellite falls back to the neutral resources. Keys of other
            // settings strip to null and are dropped by the where clause.
            var table = (from manager in Setting.Managers(type.Assembly)
                         from DictionaryEntry entry in manager.GetResourceSet(CultureInfo.CurrentUICulture, true, true)
                         let stripped = StripTypePrefix(type, internalName, (string)entry.Key)
                         where !string.IsNullOrEmpty(stripped)
                         select new { stripped, text = (string)entry.Value }).ToDictionary(s => s.stripped, s => s.text, StringComparer.OrdinalIgnoreCase);

            // Lookup is case-insensitive, so a key ending in "_name" also fills "Name"; a missing
            // entry throws KeyNotFoundException.
            Assert.NotEmpty(table["Name"]);
            Assert.NotEmpty(table["Explanation"]);
        }

        /// <summary>
        /// Tries four prefixes in a fixed order, each followed by an underscore: the type's short
        /// name, its full name, the namespace-qualified internal name, and that name's last
        /// segment. The first match wins, e.g. key "CPUUsage_Name" on type CPUUsage returns "Name".
        /// </summary>
        private static string StripTypePrefix(Type type, string internalName, string key)
        {
            // internalName always contains the dot added by the caller, so this is the text after
            // its last dot.
            string lastPart = internalName.Substring(internalName.LastIndexOf('.') + 1);
            foreach (string prefix in new[] { type.Name, type.FullName, internalName, lastPart })
            {
                if (key.StartsWith(prefix + "_", StringComparison.OrdinalIgnoreCase))
                {
                    return key.Substring(prefix.Length + 1);
                }
            }
            // Null marks a key that belongs to no prefix of this setting.
            return null;
        }

        [Theory]
        [InlineData("CDMPoliciesDataObj", "CDMPoliciesDataObj.Properties.Resources")]
        [InlineData("Obrotro.ConfigMgr.XenAppPolicy", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources")]
        [InlineData("Obrotro.XenAppPolicy.PCM", "Obrotro.XenAppPolicy.PCM.Properties.Resources")]
        [InlineData("Obrotro.ICA.EUEMPolicies", "Obrotro.ICA.EUEMPolicies.Properties.Resources")]
        [InlineData("SSOXenAppPolicies", "SSOXenAppPolicies.Properties.Resources")]
        [InlineData("Obrotro.ICA.GraphicsPolicies", "Obrotro.ICA.GraphicsPolicies.Properties.Resources")]
        [InlineData("IOPoliciesDataObj", "IOPoliciesDataObj.Properties.Resources")]
        [InlineData("Obrotro.GroupPolicy.Components.LoadManagement", "Obrotro.GroupPolicy.Components.LoadManagement.Properties.Resources")]
        [InlineData("Obrotro.Receiver.Polices", "Obrotro.Receiver.Polices.Properties.Resources")]
        [InlineData("UXPoliciesDataObj", "UXPoliciesDataObj.Properties.Resources")]
        [InlineData("Obrotro.ICA", "Obrotro.ICA.Properties.Resources")]
        [InlineData("Obrotro.XenAppPolicy.VirtualIP", "Obrotro.XenAppPolicy.VirtualIP.Properties.Resources")]
        [InlineData("Obrotro.RalveVan.VirtualDesktopAgent", "Obrotro.RalveVan.VirtualDesktopAgent.Properties.Resources")]
        [InlineData("Obrotro.RalveVan.VirtualDesktopAgent", "Obrotro.RalveVan.VirtualDesktopAgent.Properties.AppvResources")]
        [InlineData("Obrotro.RalveVan.ProGraphics", "Obrotro.RalveVan.ProGraphics.Properties.Resources")]
        [InlineData("Obrotro.ICAPolicies", "Obrotro.ICAPolicies.Properties.Resources")]
        [InlineData("Obrotro.ICA.MultimediaPolicies", "Obrotro.ICA.MultimediaPolicies.Properties.Resources")]
        [InlineData("Obrotro.ICA.PrintingPolicies", "Obrotro.ICA.PrintingPolicies.Properties.Strings")]
        [InlineData("Obrotro.ICA.PrintingPolicies", "Obrotro.ICA.PrintingPolicies.Properties.PrinterPaperStrings")]
        [InlineData("Obrotro.ICA.PrintingPolicies.PrintServers", "Obrotro.ICA.PrintingPolicies.Properties.Resources")]
        public void EveryTextOfAResourceClassIsEmbedded(string assemblyName, string resourceClass)
        {
            // GetType with throwOnError set throws TypeLoadException when the class is absent,
            // instead of returning null.
            Type designer = Assembly.Load(assemblyName).GetType(resourceClass, true);
            // Nested types are included, so static string properties declared in nested classes
            // are read as well; any whose getter returns null is listed as missing.
            var missing = new[] { designer }.Concat(designer.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                .SelectMany(t => t.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(p => p.PropertyType == typeof(string) && p.GetValue(null, null) == null)
                .Select(p => p.DeclaringType.Name + "." + p.Name);

            // Asserting on the collected names reports every missing Type.Property at once rather
            // than stopping at the first.
            Assert.Empty(missing);
        }

        [Fact]
        public void ASettingHoldsAValueAndRejectsABadOneOnSetAndOnCommit()
        {
            // A valid interval of one day and two and a half hours, the baseline that the rejected
            // assignment must leave untouched.
            var setting = new Obrotro.ConfigMgr.XenAppPolicy.AgentTaskInterval { Value = "1.02:30:00" };

            // "00:05" has no seconds part, so the setter itself throws.
            Assert.Throws<InvalidOperationException>(() => setting.Value = "00:05");
            Assert.Equal("1.02:30:00", setting.Value);

            // The bag's Preparing runs Validate on commit: an enabled setting never keeps an
            // unchecked value; another state is not checked.
            var title = new Obrotro.ConfigMgr.XenAppPolicy.AdvanceWarningMessageTitle();
            Assert.Throws<InvalidOperationException>(() =>
            {
                using (var scope = new TransactionScope())
                {
                    title.State = Obrotro.ConfigMgr.XenAppPolicy.StateDefault.Enabled;
                    scope.Complete();
                }
            });
            // Only inequality is asserted, so the state after the failed commit is whatever the
            // setting held before the scope.
            Assert.NotEqual(Obrotro.ConfigMgr.XenAppPolicy.StateDefault.Enabled, title.State);
            using (var scope = new TransactionScope())
            {
                // UseDefault commits with no value set, which shows the commit check applies to
                // Enabled only.
                title.State = Obrotro.ConfigMgr.XenAppPolicy.StateDefault.UseDefault;
                scope.Complete();
            }
            Assert.Equal(Obrotro.ConfigMgr.XenAppPolicy.StateDefault.UseDefault, title.State);
        }

        [Fact]
        public void ALoadSettingSummarisesItsStoredValue()
        {
            Type type = typeof(Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage);

            // A stored "-1" is shown as the resource text under "Disabled", read here through
            // Setting.Text from any of the assembly's resource sets.
            Assert.Equal(Setting.Text(type, "Disabled"), Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage.FormatValue("-1"));
            // Other numbers are formatted through the CpuUsage_FormattedValue text with the number
            // as its first argument, e.g. "90" becomes that text with 90 filled in.
            Assert.Equal(string.Format(Setting.Text(type, "CpuUsage_FormattedValue"), 90), Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage.FormatValue("90"));
            Assert.Contains("90", Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage.FormatValue("90"));
            // A stored value that is not a number throws FormatException instead of being shown as
            // it stands.
            Assert.Throws<FormatException>(() => Obrotro.GroupPolicy.Components.LoadManagement.CPUUsage.FormatValue("ninety"));
        }
    }
}
