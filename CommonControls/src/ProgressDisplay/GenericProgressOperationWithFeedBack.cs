/*
 * Runs a caller-supplied delegate as a progress window operation, passing it the base class's
 * progress reporter and, in the cancellable form, the base Canceller as well. Each constructor
 * stores exactly one of the two delegates and rejects null. PerformOperationInternal tells the
 * forms apart by which field is set. Only the form that takes a Canceller calls MakeCancellable.
 */
namespace Obrotro.Console.CommonControls.ProgressDisplay
{
    using System;

    using Obrotro.Console.Common;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// The operation that will be performed, using a callback of type Action.
    /// </summary>
    internal class GenericProgressOperationWithFeedBack : ProgressWindowOperation
    {
        private readonly Action<IProgressReporter> _callback;
        private readonly Action<IProgressReporter, Canceller> _callbackWithCancellation;

        public GenericProgressOperationWithFeedBack(IUnityContainer container, Action<IProgressReporter> callback, string title)
            : base(container, title)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            _callback = callback;
        }

        /// <summary>
        /// Same as the titled reporter-only form, with a null title.
        /// </summary>
        public GenericProgressOperationWithFeedBack(IUnityContainer container, Action<IProgressReporter> callback)
            : this(container, callback, null)
        {
        }

        public GenericProgressOperationWithFeedBack(IUnityContainer container, Action<IProgressReporter, Canceller> operation,
                                                    string title)
            : base(container, title)
        {
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            MakeCancellable();
            _callbackWithCancellation = operation;
        }

        /// <summary>
        /// The reporter is fetched when the operation runs, not at construction; an exception from
        /// the delegate propagates out of this method.
        /// </summary>
        protected override void PerformOperationInternal()
        {
            if (_callback != null)
            {
                _callback(GetProgressReporter());
            }
            else
            {
                _callbackWithCancellation(GetProgressReporter(), Canceller);
            }
        }
    }
}
