// Stand-in: maps the Unity 2/3 namespace that the code imports (Microsoft.Practices.Unity, served by no
// registry) onto the served Unity 5.11.10 package, which does the container's work.
global using Unity;
global using Unity.Injection;
global using Unity.Lifetime;

namespace Microsoft.Practices.Unity
{
}
