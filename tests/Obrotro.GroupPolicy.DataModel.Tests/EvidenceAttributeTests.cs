using System.Collections;
using System.Linq;
using Microsoft.Win32;
using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    /// <summary>
    /// The registry attribute a filter definition writes for its evidence: the evidence path holds
    /// the session only for the user phase, and the value is named and typed by the attribute.
    /// </summary>
    public class EvidenceAttributeTests
    {
        [Theory]
        [InlineData(Phase.Computer)]
        [InlineData(Phase.User)]
        public void TheAttributeNamesTheEvidenceOfItsPhase(Phase phase)
        {
            var gpf = new GPFClass();
            var schema = ((IEnumerable)gpf.LoadSchemas(new ComStream[0])).Cast<IGPFSchema>().Single();
            IGPFObjectType type = schema.AttributeTypes.Cast<IGPFObjectType>().Single(t => t.Name == "RegistryAttributeType");
            IGPFAttribute attribute = gpf.CreateDocument(GPFDocumentTarget.GroupMachine).CreateAttribute("AGInUse", type);

            new RegistryAttributeType(phase, RegistryValueKind.DWord, "AGInUse").SaveAttribute(attribute);

            var parameters = ((IGPFInput)((IGPFInputCollection)attribute.Inputs)[1]).Parameters.Cast<IGPFParameter>().ToDictionary(p => p.Name, p => p.Value);
            string path = (string)parameters["path"];
            Assert.Contains("\"Evidence\"", path);
            Assert.Equal(phase == Phase.User, path.Contains(Expr.CurrentSession().Value));
            Assert.Equal("AGInUse", parameters["valueName"]);
            Assert.Equal((int)RegistryValueKind.DWord, parameters["valueType"]);
        }
    }
}
