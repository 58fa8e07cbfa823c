using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Threading;
using Microsoft.ManagementConsole;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    // ReSharper disable InconsistentNaming

    /// <summary>
    /// Synchronous version of the action context.
    /// </summary>
    public sealed class SyncActionContext : ActionContext, IDisposable
    {
        /// <summary>
        /// Manual reset: once set it stays signaled, so every later wait returns at once.
        /// </summary>
        private readonly ManualResetEvent _finishedEvent = new ManualResetEvent(false);
        private readonly SyncStatus _syncStatus;
        private bool _succeeded;

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncActionContext"/> class.
        /// </summary>
        /// <param name="syncStatus">The sync status.</param>
        internal SyncActionContext(SyncStatus syncStatus)
        {
            _syncStatus = syncStatus;
        }

        /// <summary>
        /// Complete the action and optionally supplies a completion text to the user.
        /// </summary>
        /// <param name="completionText">Text provided by the snap-in writer to the end user to indicate status or completion message.</param>
        /// <param name="success">
        /// Indicates the success of this action (is it completed successfully?)
        /// </param>
        /// <remarks>
        /// This method may optionally set the progress value to Complete.
        /// </remarks>
        public override void Complete(string completionText, bool success)
        {
            _syncStatus.Complete(completionText, success);
            _succeeded = success;
            // Waiters are released before base.Complete runs, so a thread returning from
            // WaitForCompletion may resume before the base completion has finished.
            Finish();
            base.Complete(completionText, success);
        }

        /// <summary>
        /// Report long running action progress to the appropriate UI component.
        /// </summary>
        /// <remarks>
        /// The action calls this method to inform the end user of the progress of a long-running task.
        /// setting workProcessed=totalWork will cause the status to be removed from the UI.
        /// </remarks>
        /// <param name="workProcessed">Number of work items processed</param>
        /// <param name="totalWork">Total number of work items processed by the action</param>
        /// <param name="statusText">Description of the item that is being processed</param>
        public override void ReportProgress(int workProcessed, int totalWork, string statusText)
        {
            _syncStatus.ReportProgress(workProcessed, totalWork, statusText);
        }

        /// <summary>
        /// Title text of Status in Results pane.
        /// </summary>
        public override string Title
        {
            get
            {
                return _syncStatus.Title;
            }
            set
            {
                _syncStatus.Title = value;
            }
        }

        /// <summary>
        /// Indicates whether the status should report that cancel was signaled.  Defaults to false.
        /// </summary>
        public bool CanCancel
        {
            get { return _syncStatus.CanCancel; }
            set { _syncStatus.CanCancel = value; }
        }

        /// <summary>
        /// Indicates whether cancel was signaled.
        /// </summary>
        public bool IsCancelSignaled
        {
            get { return _syncStatus.IsCancelSignaled; }
        }

        /// <summary>
        /// An optional action that should be performed to cause a cancellation from the user interface (e.g. have the host kill the process)
        /// because the asynchronous context itself may be invisible and unable to receive the cancellation when it occurs. 
        /// </summary>
        public Action CancelAction { get; set; }

        /// <summary>
        /// Signals completion of the action.
        /// </summary>
        private void Finish()
        {
            _finishedEvent.Set();
        }

        /// <summary>
        /// Blocks calling thread until the action is completed pausing 10ms between checks.
        /// </summary>
        /// <returns>True if the action succeeded, false otherwise.</returns>
        public bool WaitForCompletion()
        {
            return WaitForCompletion(10);
        }

        /// <summary>
        /// Blocks calling thread until the action is completed.
        /// </summary>
        /// <param name="pulseTime"> The time in milliseconds between checks.</param>
        /// <returns>True if the action succeeded, false otherwise.</returns>
        public bool WaitForCompletion(int pulseTime)
        {
            // No deadline: the loop ends only on completion or observed cancellation. The result
            // is the success flag given to Complete, and false if the action was cancelled first.
            var pulseSpan = TimeSpan.FromMilliseconds(pulseTime);

            while (!CheckCompleted(pulseSpan)) ;
            return _succeeded;
        }

        /// <summary>
        /// Blocks calling thread until the action is completed or the specified timeout elapses, pausing 10ms between checks.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns>True if the action succeeded, false otherwise.</returns>
        public bool WaitForCompletion(TimeSpan timeout)
        {
            return WaitForCompletion(timeout, 10);
        }

        /// <summary>
        /// Blocks calling thread until the action is completed or the specified timeout elapses.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <param name="pulseTime">The pausse time in milliseconds between checks.</param>
        /// <returns>True if the action succeeded, false otherwise.</returns>
        public bool WaitForCompletion(TimeSpan timeout, int pulseTime)
        {
            DateTime end = DateTime.UtcNow + timeout;
            var maxPulseSpan = TimeSpan.FromMilliseconds(pulseTime);
            // Each wait is clipped to the time left. Example: timeout 25 ms with pulse 10 ms waits
            // 10, 10 and 5 ms, then returns false. A zero timeout polls once. A negative timeout
            // gives a negative wait span, which WaitOne rejects unless it is exactly -1 ms.
            TimeSpan pulseSpan = maxPulseSpan < timeout ? maxPulseSpan : timeout;
            while (!CheckCompleted(pulseSpan))
            {
                DateTime now = DateTime.UtcNow;
                if (now >= end)
                    return false;
                TimeSpan left = end - now;
                pulseSpan = maxPulseSpan < left ? maxPulseSpan : left;
            }
            return _succeeded;
        }

        /// <summary>
        /// Checks whether the action has been completed.
        /// </summary>
        /// <param name="pulseSpan">The pulse span.</param>
        private bool CheckCompleted(TimeSpan pulseSpan)
        {
            // This is a classic MMC API crisis.  If they intended the method to be thread-safe,
            // they should've used the INVOKEALLOWED macro so that the call would be made
            // synchronously if it was thread-safe...  Alas that was not their game plan.
            // Since we don't know what they want us to do, we have no choice but to
            // marshal the call to the UI thread.  That's their fault.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new ThreadStart(delegate { }));
            // Cancellation is checked on each pulse before waiting. Once signaled, the loop ends
            // as completed even though the finished event was never set.
            if (!IsCancelSignaled)
                return _finishedEvent.WaitOne(pulseSpan);

            // Runs on the waiting thread, once for each wait call that observes the cancellation.
            if (CancelAction != null)
                CancelAction();
            return true;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged resources used.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Dispose method is intentionally hidden because outside callers cannot create instances and should not dispose them.")]
        void IDisposable.Dispose() // Implicitly hiding Dispose() with IDisposable is intentional.
        {
            // After this, Complete and any wait throw ObjectDisposedException. Dispose only once
            // the action has completed and no thread is still waiting.
            _finishedEvent.Close();
        }

        #endregion
    }

    // ReSharper restore InconsistentNaming
}
