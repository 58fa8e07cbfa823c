using Microsoft.Practices.Unity;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Base of service and script objects: holds the container they resolve from and traces
    /// through Log.
    /// </summary>
    public abstract class CommonObject : IUsesUnityContainer
    {
        protected CommonObject(IUnityContainer container, bool safeForNonDispatcherThread)
        {
            Container = container;
        }

        public IUnityContainer Container { get; private set; }

        protected void TraceMsg(string format, params object[] args)
        {
            Log.TraceMsg(format, args);
        }

        protected void TraceErr(string format, params object[] args)
        {
            Log.TraceErr(format, args);
        }
    }
}
