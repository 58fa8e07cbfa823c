/*
 * Base for commands attached to console nodes. Subclasses supply Execute and may override
 * CanExecute. The internal wrappers run both through one error handler that shows the exception,
 * when a container is set, and returns the type's default. A failing CanExecute therefore reads as
 * false, and a failing Execute yields the default CommandCompletionAction. Container is assigned
 * from inside the assembly, and until then CanExecute returns false.
 */
namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    using System;
    using System.ComponentModel;
    using System.Windows.Threading;

    using Obrotro.Console.Common;

    using Microsoft.Practices.Unity;

    public abstract class NodeCommand : ObjectWithPropertyBag, IUsesUnityContainer
    {
        protected abstract CommandCompletionAction Execute();

        protected NodeCommand([Localizable(true)] string displayName, Enum imageId)
        {
            DisplayName = displayName;
            ImageId = imageId;
        }

        public IUnityContainer Container { get; internal set; }

        [Localizable(true)]
        public string DisplayName { get; private set; }

        public Enum ImageId { get; private set; }

        protected Dispatcher Dispatcher
        {
            get
            {
                // The dispatcher is resolved from the container on every access, so this throws
                // when Container is still null.
                return Container.Resolve<Dispatcher>();
            }
        }

        protected virtual bool CanExecute()
        {
            return Container != null;
        }

        private T CallFunctionWithErrorHandling<T>(Func<T> functionToCall)
        {
            try
            {
                return functionToCall();
            }
            catch (Exception ex)
            {
                // The error is shown through the container, so without one the exception is
                // swallowed silently.
                if (Container != null)
                {
                    this.ShowErrorMessage(ex);
                }

                return default(T);
            }
        }

        internal bool CanExecuteInternal()
        {
            return this.CallFunctionWithErrorHandling(CanExecute);
        }

        internal CommandCompletionAction ExecuteInternal()
        {
            return this.CallFunctionWithErrorHandling(Execute);
        }
    }

    public abstract class ActionNodeCommand : NodeCommand
    {
        protected ActionNodeCommand([Localizable(true)] string displayName, Enum imageId)
            : base(displayName, imageId)
        {
        }
    }
}
