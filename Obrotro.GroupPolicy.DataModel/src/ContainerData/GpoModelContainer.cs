using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// Set up an Unity container with anything specific to GroupPolicy DataModel assembly
    /// </summary>
    public static class GpoModelContainer
    {
        /// <summary>
        /// Used to lock access to container since parsing whole gpf every time would be slow.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Holds singleton instance of container.
        /// </summary>
        private static IUnityContainer _container;

        /// <summary>
        /// Creates a new container (with all the types forming the datamodel already registered)
        /// </summary>
        /// <returns>A new container object</returns>
        public static IUnityContainer GetContainer()
        {
            // The lock makes sure one container is built even when first called from several
            // threads. Building takes a long time because every schema is parsed.
            lock (_lock)
            {
                if (_container == null)
                {
                    // RegisterBaseContainer assigns _container itself, and RegisterSchemaData
                    // relies on that. If the schema step throws, _container is cleared so a
                    // later call builds the container again.
                    RegisterBaseContainer(new UnityContainer());
                    // Anything that *requires* the schema is placed here. It is done separated from
                    // RegisterBaseContainer to enable testing without requiring Extensions.
                    try
                    {
                        RegisterSchemaData(_container);
                    }
                    catch
                    {
                        _container = null;
                        throw;
                    }
                }
                return _container;
            }
        }

        /// <summary>
        /// Registers types, enough to construct but not populate the model.
        /// </summary>
        /// <param name="container">The container to register the types in.</param>
        internal static void RegisterBaseContainer(IUnityContainer container)
        {
            // Constructors and filters are registered first. RegisterAssemblies creates objects
            // that are given the container, and RegisterGpf must come before RegisterSchemaData
            // resolves IGPF.
            RegisterConstructors(container);
            RegisterFilters(container);
            RegisterAssemblies(container);
            RegisterGpf(container);
            _container = container;
        }

        /// <summary>
        /// Reads the schema and adds information that can be derived solely from it (not instances).
        /// </summary>
        /// <param name="container">Common container between code.</param>
        internal static void RegisterSchemaData(IUnityContainer container)
        {
            var gpf = container.Resolve<IGPF>();
            using (var com = new ComDisposer())
            {
                try
                {
                    IGPFSchema[] schemas = LoadSchemas(container, com);
                    container.RegisterInstance(new AttributeTypes(schemas));
                    container.RegisterInstance(new ClientSettingTypes(schemas));
                }
                catch (Exception)
                {
                    // The GPF log is dumped before rethrowing, so the reason for a schema load
                    // failure is recorded.
                    Log.Dump(com.Add(gpf.Log), "LoadSchemas");
                    throw;
                }
            }
        }
        /// <summary>Register the GPF object for that namespaces Obrotro.Policy.Template</summary>
        /// <param name="container">Container to register the object within</param>
        private static void RegisterGpf(IUnityContainer container)
        {
            IGPF gpf = new GPFClass();
            gpf.Company = "Obrotro";
            gpf.Product = "GroupPolicy";
            gpf.Namespace = "Obrotro.Policy.Templates";
            gpf.GPClientExtensionId = "{0D0C7034-2EBD-4A87-A9B9-9015E3F2E6E0}";
            gpf.GPEditExtensionId = "{015F9736-7663-4CA9-B32D-7DDDA0F0E2FB}";
            container.RegisterInstance(gpf);
        }
        /// <summary>
        /// Reads the .GPFX files in all the assemblies exposing extensions and asks the GPF runtime
        /// to merge those together into a single data structure that can be analyzed.
        /// </summary>
        /// <param name="container">Provides access to FileSystem interface and GPF runtime.</param>
        /// <param name="com">Will track the loaded schemas, so they can be released later.</param>
        /// <returns>Combined schemas.</returns>
        private static IGPFSchema[] LoadSchemas(IUnityContainer container, ComDisposer com)
        {
            IGPF gpf = container.Resolve<IGPF>();
            var schemas = container.Resolve<IExtensionSchemas>();
            // ToArray runs the schema enumeration, opening a stream for every .gpfx resource. The
            // returned COM objects are tracked by com and released when it is disposed.
            return com.Unwrap<IGPFSchema>(gpf.LoadSchemas(schemas.ToArray())).ToArray();
        }

        /// <summary>
        /// Registers assemblies, extension types
        /// </summary>
        /// <param name="container">The container to register the instance in.</param>
        private static ExtensionAssemblies RegisterAssemblies(IUnityContainer container)
        {
            container.RegisterInstance<IActiveDirectoryService>(new LocalActiveDirectoryService());
            ExtensionAssemblies assemblies = ExtensionAssemblies.Assemblies;
            container.RegisterInstance(assemblies);
            var extensionTypes = new ExtensionTypes(container);
            container.RegisterInstance<IExtensionTypes>(extensionTypes);
            container.RegisterInstance<IExtensionSchemas>(new ExtensionSchemas(container));
            // Resources are built right away from the list, unlike types and schemas, which
            // resolve it lazily.
            container.RegisterInstance<IExtensionResources>(new ExtensionResources(assemblies));
            container.RegisterInstance(new EnumerationMap());
            container.RegisterInstance(new SettingDefinitions(container));
            container.RegisterInstance(new CategoryTrees(container));
            return assemblies;
        }

        /// <summary>
        /// Available filters are extensible, so register them.
        /// </summary>
        private static void RegisterFilters(IUnityContainer container)
        {
            foreach (KeyValuePair<Type, FilterDefinition> kvp in FilterDefinition.FilterDefinitions)
            {
                // Filters are named by their upper-cased Name, so resolving by name must use upper
                // case, and two definitions with the same name would replace each other.
                container.RegisterType(typeof(IFilter), kvp.Key, kvp.Value.Name.ToUpperInvariant());
            }
        }

        /// <summary>
        /// Set up injection constructors, then configure the container with
        /// configuration data from Model\container.config.
        /// </summary> 
        private static void RegisterConstructors(IUnityContainer container)
        {
            // Dictionaries should start empty when we create them here, but may be initialized with a value if deserialized.
            container.
                RegisterType<IDictionary<string, object>, Dictionary<string, object>>(
                new InjectionConstructor());
            // Default constructor should behave same as deserialization constructor in all cases, so don't bother listing
            // needed parameters.
            container.
                RegisterType<TransactionalCollection<string>>(new InjectionConstructor());
            InjectionInternalConstructor.ConfigureContainer(container);
        }
    }
}
