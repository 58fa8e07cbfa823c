using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Utilities;
using ObrotroRsopInteropLib;
using ScriptingLib;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    /// <summary>
    /// The registry attribute a filter definition writes for its evidence, read by the engine: the
    /// evidence path (with the session for the user phase) must be a valid expression, and the
    /// value comes back typed by the attribute's registry kind.
    /// </summary>
    public class EvidenceAttributeTests
    {
        [Theory]
        [InlineData(Phase.Computer)]
        [InlineData(Phase.User)]
        public void TheEngineReadsTheEvidenceTheAttributeNames(Phase phase)
        {
            var gpf = new GPFClass();
            var schema = ((IEnumerable)gpf.LoadSchemas(new ComStream[0])).Cast<IGPFSchema>().Single();
            var types = schema.AttributeTypes.Cast<IGPFObjectType>().Concat(schema.ClientSettingTypes.Cast<IGPFObjectType>())
                              .ToDictionary(t => t.Name);

            IGPFDocument doc = gpf.CreateDocument(phase == Phase.Computer ? GPFDocumentTarget.GroupMachine : GPFDocumentTarget.GroupUser);
            new RegistryAttributeType(phase, RegistryValueKind.DWord, "AGInUse")
                .SaveAttribute(doc.CreateAttribute("AGInUse", types["RegistryAttributeType"]));
            IGPFInput input = doc.CreateGroup("ClientSettingGroup").CreateSetting("Evidence_AccessControl_0", types["FreeformSetting"]).Inputs["Input"];
            input.CreateParameter("Type").SetStringValue("AccessControl");
            input.CreateParameter("Name").SetStringValue("AGInUse");
            input.CreateParameter("Value").SetExpression(
                Expr.BoolToByteArray(Expr.And(Expr.RegistryValueExists("AGInUse"), Expr.Equal(Expr.RegistryValue("AGInUse"), (FAInteger)7))).Value);

            Assert.True(Log.Dump(doc.Validate(), "Validate"));

            var evidence = new ObrotroRSoPComponentFactoryClass();
            evidence.AddFilterEvidence("AGInUse", 7);
            gpf.ComponentFactory = evidence;
            IGPFPolicyEngine engine = gpf.CreatePolicyEngine();
            engine.Documents.Append(doc);
            Assert.True(Log.Dump((IGPFLog)engine.MergePolicy(0), "Merge"));

            IDictionary<string, object> row = engine.ResultantSetOfPolicy.Documents.Single().Settings.Single().Parameters;
            Assert.Equal(new byte[] { 1 }, row["Value"]);
        }
    }
}
