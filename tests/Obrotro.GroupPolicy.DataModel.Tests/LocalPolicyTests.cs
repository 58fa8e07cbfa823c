using System;
using System.IO;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    /// <summary>
    /// The local policy as the LocalGpo drive opens it (no location, GpoType.LocalGpo): its computer
    /// and user documents are saved and read back apart, each in its side of the local store.
    /// </summary>
    public class LocalPolicyTests
    {
        [Fact]
        public void ComputerAndUserDocumentsAreKeptApart()
        {
            string systemRoot = Environment.GetEnvironmentVariable("SystemRoot");
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SystemRoot", root);
            try
            {
                var gpf = new GPFClass();
                foreach (Phase phase in new[] { Phase.Computer, Phase.User })
                {
                    var location = new PathLocation(GpoType.LocalGpo, string.Empty) { UseXml = true };
                    IGPFDocument doc = location.CreateDocument(gpf, phase);
                    doc.CreateMetaDataString("Side", phase.ToString());
                    location.Save(doc);
                }

                foreach (Phase phase in new[] { Phase.Computer, Phase.User })
                {
                    var location = new PathLocation(GpoType.LocalGpo, string.Empty) { UseXml = true };
                    IGPFDocument doc = location.CreateDocument(gpf, phase);
                    location.Load(doc);
                    Assert.Equal(phase.ToString(), doc.MetaData["Side"].Text);
                }
                Assert.True(File.Exists(Path.Combine(root, "System32", "GroupPolicy", "Machine", "Policies.gpf")));
                Assert.True(File.Exists(Path.Combine(root, "System32", "GroupPolicy", "User", "Policies.gpf")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SystemRoot", systemRoot);
                if (Directory.Exists(root))
                    Directory.Delete(root, true);
            }
        }
    }
}
