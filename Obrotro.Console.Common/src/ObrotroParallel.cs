/*
 * Runs an operation over each item of a list on thread-pool threads and blocks until every call
 * has finished, returning one result record per item in input order. The public ForEach overloads
 * validate their arguments and all lead to InternalForEach. The Action overloads are wrapped by
 * ActionToFunc so they share that path, and their records are cast to ParallelResult. An exception
 * thrown by an operation is caught and stored on that item's record instead of propagating. A
 * Semaphore caps how many calls run at once; without a cap, every item may run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Obrotro.Console.Common
{
    public static class ObrotroParallel
    {
        public static IList<ParallelResult<TOut>> ForEach<TIn, TOut>(IList<TIn> items, Func<TIn, TOut> operation)
        {
            // Validate input
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            // Passing 0 means no cap; InternalForEach turns it into one permit per item.
            return InternalForEach(items, operation, 0);
        }

        public static IList<ParallelResult<TOut>> ForEach<TIn, TOut>(IList<TIn> items, Func<TIn, TOut> operation, int maxSimultaneous)
        {
            // Validate input
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            if (maxSimultaneous < 1)
            {
                throw new ArgumentException("maxSimultaneous must be 1 or greater");
            }

            return InternalForEach(items, operation, maxSimultaneous);
        }

        public static IList<ParallelResult> ForEach<TIn>(IList<TIn> items, Action<TIn> operation)
        {
            // Validate input
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            return InternalForEach(items, ActionToFunc(operation), 0).Cast<ParallelResult>().ToList();
        }

        public static IList<ParallelResult> ForEach<TIn>(IList<TIn> items, Action<TIn> operation, int maxSimultaneous)
        {
            // Validate input
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            if (maxSimultaneous < 1)
            {
                throw new ArgumentException("maxSimultaneous must be 1 or greater");
            }

            return InternalForEach(items, ActionToFunc(operation), maxSimultaneous).Cast<ParallelResult>().ToList();
        }

        /// <summary>
        /// Runs the actions concurrently and returns only after all of them have finished.
        /// </summary>
        public static void Invoke(params Action[] actions)
        {
            ForEach(actions, x => x());
        }

        private static IList<ParallelResult<TOut>> InternalForEach<TIn, TOut>(ICollection<TIn> items, Func<TIn, TOut> operation, int maxSimultaneous)
        {
            if (maxSimultaneous < 1)
            {
                // Example: 5 items with no cap gives 5 permits. An empty list still gets 1, so the
                // Semaphore constructor receives a positive count.
                maxSimultaneous = Math.Max(items.Count, 1);
            }

            var results = new List<ParallelResult<TOut>>(items.Count);
            using (var sem = new Semaphore(maxSimultaneous, maxSimultaneous))
            {
                foreach (var item in items)
                {
                    // Records are added in loop order before the work is queued, so results[i]
                    // always matches items[i] whatever order the threads finish in.
                    var result = new ParallelResult<TOut>();
                    results.Add(result);

                    TIn currentItem = item;

                    // Blocks the calling thread while maxSimultaneous calls are already running.
                    // With a cap of 2 and 5 items, the third item waits here until one of the
                    // first two releases.
                    sem.WaitOne();

                    ThreadPool.QueueUserWorkItem(
                        arg =>
                        {
                            try
                            {
                                result.Result = operation(currentItem);
                            }
                            catch (Exception ex)
                            {
                                result.FailureReason = ex;
                            }
                            finally
                            {
                                // Release runs in finally so a failing operation still frees its
                                // permit; otherwise the queuing loop or the final drain would wait
                                // forever.
                                sem.Release();
                            }
                        });
                }

                // Taking back every permit can only succeed once each queued call has released its
                // own. So this waits for all work to finish before the semaphore is disposed and
                // the results are returned.
                for (int i = 0; i < maxSimultaneous; i++)
                {
                    sem.WaitOne();
                }
            }

            return results;
        }

        private static Func<TIn, object> ActionToFunc<TIn>(Action<TIn> operation)
        {
            return input =>
                       {
                           operation(input);
                           // null becomes the Result of each Action-based record.
                           return null;
                       };
        }
    }
}
