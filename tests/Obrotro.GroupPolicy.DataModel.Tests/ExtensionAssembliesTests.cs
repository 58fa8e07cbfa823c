/*
 * Writes a text file into the ExtensionsV2 folder beside the ExtensionAssemblies assembly and
 * checks that Assemblies stays empty.
 */
using System.IO;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    public class ExtensionAssembliesTests
    {
        /// <summary>A file in the extensions folder that is no assembly is skipped.</summary>
        [Fact]
        public void AFileThatIsNoAssemblyIsSkipped()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(ExtensionAssemblies).Assembly.Location), "ExtensionsV2");
            string file = Path.Combine(folder, "NotAnAssembly.dll");
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "not an assembly");
            try
            {
                // Empty also presumes the folder holds no real extension assemblies when the test
                // runs.
                Assert.Empty(ExtensionAssemblies.Assemblies);
            }
            finally
            {
                // The file is deleted even when the assertion fails; the folder itself is left in
                // place.
                File.Delete(file);
            }
        }
    }
}
