using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Threading;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Runs work on a dispatcher's thread from any thread.
    /// </summary>
    internal static class DispatcherHelpers
    {
        /// <summary>
        /// Runs the action on the dispatcher's thread and waits for it. An exception thrown by the
        /// action is caught before the dispatcher's own handlers see it and rethrown to the caller.
        /// </summary>
        internal static void InvokeUntimedWithoutExceptionHandling(Dispatcher dispatcher, Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            if (dispatcher.CheckAccess())
            {
                action();
                return;
            }

            Exception exception = null;
            dispatcher.Invoke((Action)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }));

            if (exception != null)
            {
                ExceptionDispatchInfo.Capture(exception).Throw();
            }
        }

        /// <summary>
        /// Runs the action for each item on the dispatcher's thread, one dispatcher call per item,
        /// so the UI stays responsive between items.
        /// </summary>
        internal static void InvokeForEach<T>(Dispatcher dispatcher, IEnumerable<T> items, Action<T> itemAction)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (itemAction == null)
            {
                throw new ArgumentNullException("itemAction");
            }

            foreach (var item in items)
            {
                var current = item;
                InvokeUntimedWithoutExceptionHandling(dispatcher, () => itemAction(current));
            }
        }

        internal static void VerifyNotOnDispatcherThread(Dispatcher dispatcher)
        {
            if (dispatcher.CheckAccess())
            {
                throw new InvalidOperationException("Must not be called from the UI thread");
            }
        }
    }
}
