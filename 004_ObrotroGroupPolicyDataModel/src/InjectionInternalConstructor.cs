using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.ObjectBuilder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SpecifiedConstructorSelectorPolicy = Microsoft.Practices.Unity.ObjectBuilder.SpecifiedConstructorSelectorPolicy;

namespace Obrotro.GroupPolicy.DataModel
{
	// Used to inject 'internal' constructors into the container, allowing object creation via Unity

	internal class InjectionInternalConstructor : InjectionMember
	{
		// Allows you to call the 'InjectionInternalConstructor.ConfigureContainer()' function
		// on a UnityContainer to allow objects auto-injected to the constructors to create the
		// 'internal' constructor with full resolution.
		public static void ConfigureContainer ( IUnityContainer rtn )
		{
			// Only types with exactly one internal constructor are registered, which keeps the
			// Single() call in AddPolicies valid.
			var types = Assembly.GetExecutingAssembly ().GetTypes ().Where ( type => GetInternalConstructors ( type ).Count () == 1 );
			types.ForEach ( t => rtn.RegisterType ( t, new InjectionInternalConstructor () ) );
		}

		public override void AddPolicies(Type serviceType, Type typeToCreate, string name, IPolicyList policies)
		{
			var constructor = GetInternalConstructors(typeToCreate).Single();
			// Each parameter is passed by type, so Unity resolves every argument from the
			// container.
			var arguments = InjectionParameterValue.ToParameters(
				constructor.GetParameters().Select(p => (object)p.ParameterType).ToArray());

			// The policy is keyed by type and registration name, so named registrations each get
			// their own constructor choice.
			policies.Set<IConstructorSelectorPolicy>(new SpecifiedConstructorSelectorPolicy(constructor, arguments.ToArray()),
				new NamedTypeBuildKey(typeToCreate, name));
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
