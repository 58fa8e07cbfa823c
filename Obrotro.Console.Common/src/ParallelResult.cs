using System;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Outcome of one item run by ObrotroParallel: its result, or the exception it threw.
    /// </summary>
    public class ParallelResult
    {
        public object Result { get; set; }

        public Exception FailureReason { get; set; }
    }

    public class ParallelResult<T> : ParallelResult
    {
        public new T Result
        {
            get { return (T)(base.Result ?? default(T)); }
            set { base.Result = value; }
        }
    }
}
