namespace Obrotro.Console.CommonControls.ProgressDisplay
{
    using System;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// The operation that will be performed, using a callback of type Action, with no progress
    /// feedback.
    /// </summary>
    internal class GenericProgressOperation : ProgressWindowOperation
    {
        private readonly Action _callback;

        public GenericProgressOperation(IUnityContainer container, Action callback, string title)
            : base(container, title)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            _callback = callback;
        }

        /// <summary>
        /// Uses a null title.
        /// </summary>
        public GenericProgressOperation(IUnityContainer container, Action callback)
            : this(container, callback, null)
        {
        }

        protected override void PerformOperationInternal()
        {
            _callback();
        }
    }
}
