using System;
using System.Diagnostics;
using System.Globalization;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Provides basic timing functionality for UI actions, to ensure that the actions respond fast enough. If the
    /// action take longer than 500ms to respond a warning will be written to the logs. Used by wrapping the action
    /// in a using statement.
    /// </summary>
    public sealed class UIResponseTimer : IDisposable
    {
        #region Constants

        /// <summary>Maximum allowed delay allowed for UI operations.</summary>
        private const long MaxUiDelay = 500L;

        #endregion

        #region Variable declarations

        /// <summary>
        /// The limit is in milliseconds.
        /// </summary>
        private readonly long _maxDelay;

        private readonly Stopwatch _timer;

        private readonly string _uiName;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="UIResponseTimer"/> class.
        /// </summary>
        /// <param name="uiName">The name of the UI object that's been timed.</param>
        public UIResponseTimer(string uiName) : this(MaxUiDelay, uiName)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="UIResponseTimer"/> class with a delay override.
        /// </summary>
        /// <param name="maxDelay">The maximum allowed delay.</param>
        /// <param name="uiName">The name of the UI object that's been timed.</param>
        public UIResponseTimer(long maxDelay, string uiName)
        {
            _timer = new Stopwatch();
            // Timing starts in the constructor, so the measured span covers the whole using block.
            _timer.Start();
            _maxDelay = maxDelay;
            _uiName = uiName;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Called after the UI operation being timed has completed, checks the duration of the operation
        /// to check whether it exceerded the maximum allowed time. Writes a log message if required.
        /// </summary>
        public void Dispose()
        {
            _timer.Stop();
            long elapsedTime = _timer.ElapsedMilliseconds;
            // Strictly greater, so an operation that takes exactly the limit, such as 500ms, is
            // not logged.
            if (elapsedTime > _maxDelay)
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                                               "UI Operation '{0}' took took longer than {1}ms ({2}ms)", _uiName, _maxDelay, elapsedTime);
                Log.TraceMsg("WARNING: " + message);
            }
        }

        #endregion
    }
}
