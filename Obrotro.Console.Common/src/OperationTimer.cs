/*
 * Times an operation scoped by a using block: the constructor starts a stopwatch and Dispose stops
 * it and traces the name with the elapsed milliseconds.
 */
namespace Obrotro.Console.Common
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using Obrotro.Diagnostics;

    public sealed class OperationTimer: IDisposable
    {       
        readonly string _operationName;
        readonly Stopwatch _timer;

        /// <summary>
        /// The name is formatted with the current culture before timing starts.
        /// </summary>
        public OperationTimer(string operationName, params object[] args)
            : this(string.Format(CultureInfo.CurrentCulture, operationName, args))
        {            
        }

        public OperationTimer(string operationName)
        {            
            this._operationName = operationName;
            _timer = new Stopwatch();
            _timer.Start();
        }

        public void Dispose()
        {
            // Stopping an already-stopped stopwatch has no effect, so a second Dispose traces the
            // same total again.
            _timer.Stop();
            Log.TraceMsg("OperationTimer({0}) : {1}ms", _operationName, _timer.ElapsedMilliseconds);
        }
    }
}
