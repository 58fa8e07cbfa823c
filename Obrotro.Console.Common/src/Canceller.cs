using System;
using System.Diagnostics;
using System.Threading;
using System.Linq.Expressions;
using Obrotro.Console.Common;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Allows cancellation of an asynchronous service call through polling or via event.
    /// </summary>
    public sealed class Canceller : ObjectWithPropertyBag, IDisposable
    {
        /// <summary>
        /// Starts unsignalled. Cancel sets it and Reset clears it, so WaitHandle mirrors Canceled.
        /// </summary>
        private readonly ManualResetEvent _cancelledEvent = new ManualResetEvent(false);

        /// <summary>
        /// This handle can be used in other WaitHandle.You can pass both this handle and
        /// the other wait handle to the WaitHandle.WaitAny() method to allow either a
        /// triggering of this canceller or the other wait handle.
        /// </summary>
        public WaitHandle WaitHandle
        {
            get { return _cancelledEvent; }
        }

        /// <summary>
        /// Request that the lengthy operation being performed be cancelled
        /// </summary>
        public void Cancel()
        {
            // Cancel is ignored while CanCancel is false. Neither Canceled nor the handle changes.
            if (CanCancel)
            {
                // Canceled is set before the event is signalled, so a thread woken through
                // WaitHandle already sees it true.
                this.Canceled = true;
                _cancelledEvent.Set();
            }
        }

        /// <summary>
        /// Indicates whether it's allowed to cancel the current instance.
        /// </summary>
        public bool CanCancel
        {
            [DebuggerStepThrough]
            get { return this.PropertyBag.Get(() => CanCancel); }
            set { this.PropertyBag.Set(() => CanCancel, value); }
        }

        /// <summary>
        /// Indicates whether the instance is canceled.
        /// </summary>
        public bool Canceled
        {
            [DebuggerStepThrough]
            get { return this.PropertyBag.Get(() => Canceled); }
            private set { this.PropertyBag.Set(() => Canceled, value); }
        }

        /// <summary>
        /// Resets the state of the current instance as not cancelled.
        /// </summary>
        public void Reset()
        {
            // Acts only on a cancelled instance. It leaves CanCancel as it is.
            if (this.Canceled)
            {
                this.Canceled = false;
                _cancelledEvent.Reset();
            }
        }

        /// <summary>
        /// Frees all resources used by the current instance.
        /// </summary>
        public void Dispose()
        {
            // After this, Cancel, Reset and waits on WaitHandle that touch the event throw
            // ObjectDisposedException.
            _cancelledEvent.Dispose();
        }
    }
}
