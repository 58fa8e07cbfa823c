using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Trace output of the console libraries, written to System.Diagnostics.Trace. Each line carries
    /// the thread and the log scope it was written in, so the lines of one operation can be followed
    /// across threads (CloneLogScope re-enters a scope on another thread).
    /// </summary>
    public static class Log
    {
        [ThreadStatic]
        private static LogScope _currentScope;

        public static void TraceMsg(string format, params object[] args)
        {
            Write("INFO", format, args);
        }

        public static void TraceErr(string format, params object[] args)
        {
            Write("ERROR", format, args);
        }

        public static void TraceMajorActionBegin(string format, params object[] args)
        {
            Write("BEGIN", format, args);
        }

        public static void TraceMajorActionEnd(string format, params object[] args)
        {
            Write("END", format, args);
        }

        /// <summary>
        /// Starts a scope nested in the current one on this thread; disposing it returns to that one.
        /// </summary>
        public static LogScope EnterLogScope(string name)
        {
            return new LogScope(Guid.NewGuid(), name, _currentScope);
        }

        /// <summary>
        /// Starts a scope that does not belong to the current one, e.g. for one command.
        /// </summary>
        public static LogScope NewLogScope(string name)
        {
            return new LogScope(Guid.NewGuid(), name, null);
        }

        /// <summary>
        /// Re-enters the scope with this id on the calling thread. Gives null for Guid.Empty.
        /// </summary>
        public static LogScope CloneLogScope(Guid scopeId)
        {
            if (scopeId == Guid.Empty)
            {
                return null;
            }

            return new LogScope(scopeId, null, null);
        }

        private static void Write(string level, string format, object[] args)
        {
            string message = (args == null || args.Length == 0) ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            var scope = _currentScope;
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} [{1}] {2} {3}: {4}",
                DateTime.Now, Thread.CurrentThread.ManagedThreadId, scope != null ? scope.ScopeId.ToString("N").Substring(0, 8) : "--------", level, message));
        }

        /// <summary>
        /// A scope entered on one thread; Dispose leaves it and restores the scope that was current
        /// before.
        /// </summary>
        public sealed class LogScope : IDisposable
        {
            private readonly LogScope _previous;
            private readonly string _name;
            private bool _disposed;

            internal LogScope(Guid scopeId, string name, LogScope parent)
            {
                ScopeId = scopeId;
                _name = name;
                _previous = _currentScope;
                _currentScope = this;
                if (name != null)
                {
                    Write("ENTER", parent != null ? "{0} (in {1})" : "{0}", new object[] { name, parent != null ? parent.ScopeId.ToString("N").Substring(0, 8) : null });
                }
            }

            public Guid ScopeId { get; private set; }

            public void Dispose()
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                if (_name != null)
                {
                    Write("LEAVE", _name, null);
                }

                _currentScope = _previous;
            }
        }
    }
}

namespace Obrotro.Diagnostics
{
    // NetworkHelper and OperationTimer import this namespace; their tracing goes through
    // Obrotro.Console.Common.Log.
}
