using Microsoft.Practices.Unity;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// View model of PrintServersEditControl; the control registers itself in this container.
    /// </summary>
    public class PrintServersViewModel
    {
        public PrintServersViewModel(IUnityContainer container)
        {
            Container = container;
        }

        public IUnityContainer Container { get; private set; }
    }
}
