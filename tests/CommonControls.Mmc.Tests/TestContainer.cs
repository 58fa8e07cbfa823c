using System.Windows.Threading;

namespace Obrotro.Console.CommonControls.Mmc.Tests
{
    /// <summary>
    /// A container as the library's start leaves it for view models: the creating thread's
    /// dispatcher is the UI dispatcher.
    /// </summary>
    internal static class TestContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance(Dispatcher.CurrentDispatcher);
            return container;
        }
    }
}
