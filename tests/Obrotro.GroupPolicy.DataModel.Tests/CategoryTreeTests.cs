/*
 * Tests that a CategoryTree, given two setting definitions in one category, reports supported
 * versions matching a visible-version token in a scope only one setting leaves open. Each
 * definition reads its metadata through the static ReadMetadata of the type handed to
 * SettingDefinition. An empty IExtensionResources is registered in the container before the tree
 * and definitions are built.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Utilities;
using Xunit;

namespace Obrotro.GroupPolicy.DataModel.Tests
{
    /// <summary>
    /// A category matches wherever one of its settings does: a setting that names no scope applies
    /// to every scope, even beside a setting that names one.
    /// </summary>
    public class CategoryTreeTests
    {
        /// <summary>
        /// Its SV value has a P part and an S part naming AD; UnscopedSetting's has only a P part
        /// and names no S scope.
        /// </summary>
        public class ScopedSetting
        {
            public static Dictionary<string, string> ReadMetadata()
            {
                return new Dictionary<string, string> { { "TEMPLATE.PARAMETER.PHASE", "Machine" }, { "OBROTROCATEGORY", "Agent" }, { "SV", "P=XD,*,*,B;S=AD;" } };
            }
        }

        public class UnscopedSetting
        {
            public static Dictionary<string, string> ReadMetadata()
            {
                return new Dictionary<string, string> { { "TEMPLATE.PARAMETER.PHASE", "Machine" }, { "OBROTROCATEGORY", "Agent" }, { "SV", "P=XD,7.0,*,B;" } };
            }
        }

        /// <summary>No assembly has resources, so the categories keep their own names.</summary>
        private class NoResources : ReadOnlyDictionary<Assembly, IEnumerable<ResourceManager>>, IExtensionResources
        {
            public NoResources()
                : base(new Dictionary<Assembly, IEnumerable<ResourceManager>>())
            {
            }
        }

        [Fact]
        public void ACategoryWithAnUnscopedSettingMatchesEveryScope()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IExtensionResources>(new NoResources());
            var tree = new CategoryTree(container);
            tree.PlaceNewChild(new SettingDefinition(container, typeof(ScopedSetting)));
            tree.PlaceNewChild(new SettingDefinition(container, typeof(UnscopedSetting)));

            // The token's S scope is XD, which ScopedSetting does not name, so both matches depend
            // on UnscopedSetting counting for every S scope.
            var visible = VersionTokenDecoder.CreateFromString("P=XD;S=XD");
            Assert.True(visible.Match(tree.SupportedVersions));
            // Assert.Single also proves both settings were placed under the one subcategory from
            // their shared OBROTROCATEGORY value.
            Assert.True(visible.Match(Assert.Single(tree.Subcategories).SupportedVersions));
        }
    }
}
