using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// Provides static resource lookup for provided types, including extensions
    /// </summary>
    internal class ExtensionResources : ReadOnlyDictionary<Assembly, IEnumerable<ResourceManager>>, IExtensionResources
    {
        /// <summary>
        /// Initializes the <see cref="ExtensionResources"/> class.
        /// </summary>
        /// <param name="assemblies">The loaded extension assemblies.</param>
        internal ExtensionResources(ExtensionAssemblies assemblies)
            : base(LoadResources(assemblies))
        { }

        /// <summary>
        /// Enumerates the resources in the given extension assemblies, then provides
        /// ResourceManager instances suitable to resource the resources from the
        /// executing assembly (i.e. the model) in the context of the provided types' assembly.
        /// </summary>
        /// <param name="assemblies"></param>
        /// <returns></returns>
        private static Dictionary<Assembly, IEnumerable<ResourceManager>> LoadResources(
            ExtensionAssemblies assemblies)
        {
            return
                (from asm in assemblies
                 select new
                            {
                                // Each extension assembly becomes a key, so an assembly listed
                                // twice would make ToDictionary throw.
                                asm,
                                mgrs =
                                    from name in asm.GetManifestResourceNames()
                                    where name.EndsWith(".resources", System.StringComparison.OrdinalIgnoreCase)
                                    select
                                        new ResourceManager(name.Remove(name.Length - ".resources".Length), asm)
                                            {
                                                IgnoreCase = true
                                            }
                            }).ToDictionary(p => p.asm, p => p.mgrs);
        }
    }
}
