using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obrotro.GroupPolicy.DataModel
{
	// Used to inject 'internal' constructors into the container, allowing object creation via Unity

	internal static class InjectionInternalConstructor
	{
		// Allows you to call the 'InjectionInternalConstructor.ConfigureContainer()' function
		// on a UnityContainer to allow objects auto-injected to the constructors to create the
		// 'internal' constructor with full resolution.
		public static void ConfigureContainer ( IUnityContainer rtn )
		{
			// Only types with exactly one internal constructor are registered, so Single() below
			// is valid. Each parameter is passed by type, so Unity resolves every argument from the
			// container.
			var types = Assembly.GetExecutingAssembly ().GetTypes ().Where ( type => !type.IsAbstract && !type.IsGenericTypeDefinition && GetInternalConstructors ( type ).Count () == 1 );
			foreach ( var t in types )
			{
				var constructor = GetInternalConstructors ( t ).Single ();
				rtn.RegisterType ( t, new InjectionConstructor ( constructor, constructor.GetParameters ().Select ( p => (object)p.ParameterType ).ToArray () ) );
			}
		}

		private static IEnumerable<ConstructorInfo> GetInternalConstructors(Type type)
		{
			// IsAssembly keeps only 'internal' constructors and excludes private and protected
			// ones.
			return type.GetConstructors(
				BindingFlags.Instance |
				BindingFlags.NonPublic).Where(c => c.IsAssembly);
		}
	}
}
