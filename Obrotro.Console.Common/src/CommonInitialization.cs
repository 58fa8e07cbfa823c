using Microsoft.Practices.Unity;
using System;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Keeps track of whether a Common library client has initialized itself
    /// into the library. If the client fails to call Initialize, an exception
    /// will be thrown during this point of static initialization and the
    /// client will receive a sanity check execption at startup.
    /// </summary>
    public class CommonInitialization
    {
        /// <summary>
        /// Used by clients to initialize common library stuff after they registered their own types into container.
        /// </summary>
        public static void Initialize(IUnityContainer container, string componentName, string version, string errorIdPrefix)
        {
            // Until Initialize registers the instance below, each Resolve builds a new,
            // uninitialized object. After that every Resolve returns this one.
            var instance = container.Resolve<CommonInitialization>();
            if (instance.IsInitialized)
            {
                throw new InvalidOperationException("The Obrotro.Console.Common library has already been initialized");
            }

            // The bus is resolved once and registered as an instance, so every IEventBus resolve
            // gets the same bus.
            container.RegisterInstance<IEventBus>(container.Resolve<EventBus>());
            container.RegisterInstance<IComponentInfo>(
                new ComponentInfo(version, componentName, errorIdPrefix));
            container.RegisterInstance(instance);
            instance.IsInitialized = true;
        }

        /// <summary>
        /// Throws InvalidOperationException if clients never called Initialize
        /// </summary>
        public static void VerifyInitialized(IUnityContainer container)
        {
            // Before Initialize, Resolve builds a fresh instance whose flag is false, so this
            // throws.
            if (!container.Resolve<CommonInitialization>().IsInitialized)
            {
                throw new InvalidOperationException(
                    "The Obrotro.Console.Common library has not been initialized");
            }
        }

        //If false, client never initialization code, configured
        //within the IUnityContainer passed to CommonInitialization.Initialize('container'..)
        private bool IsInitialized { get; set; }
    }
}
