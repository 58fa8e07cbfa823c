using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// Finds schemas provided by extensions.
    /// </summary>
    internal class ExtensionSchemas : IExtensionSchemas
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Provides loaded assemblies if this is called lazily.</param>
        internal ExtensionSchemas(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Instance of the container.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Scans extensions for the default embedded GPF schema, and returns data streams that expose them.
        /// </summary>
        /// <returns>An enumeration of streams.</returns>
        public IEnumerator<ComStream> GetEnumerator()
        {
            // The assemblies are resolved at enumeration time, not at construction, so this can be
            // registered before the assembly list exists.
            IEnumerable<KeyValuePair<string, Assembly>> assemblyResources =
                        from asm in _container.Resolve<ExtensionAssemblies>()
                        from resource in asm.GetManifestResourceNames()
                        where resource.EndsWith(".gpfx", System.StringComparison.OrdinalIgnoreCase)
                        select new KeyValuePair<string, Assembly>(resource, asm);
            foreach (KeyValuePair<string, Assembly> assemblyResource in assemblyResources)
            {
                Trace.WriteLine("Loading from " + assemblyResource.Value.FullName + ": " + assemblyResource.Key);
                // The stream is wrapped for COM and is not disposed here; whoever consumes the
                // ComStream controls its lifetime.
                Stream s = assemblyResource.Value.GetManifestResourceStream(assemblyResource.Key);
                yield return new ComStream(s);
            }
        }

        /// <summary>Returns enumerator instance.</summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
