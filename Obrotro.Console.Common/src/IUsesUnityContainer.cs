using Microsoft.Practices.Unity;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// An object that resolves its services from a container.
    /// </summary>
    public interface IUsesUnityContainer
    {
        IUnityContainer Container { get; }
    }
}
