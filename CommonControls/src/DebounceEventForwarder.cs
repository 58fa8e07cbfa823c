using System;
using System.Threading;
using System.Windows.Threading;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// Helper class which forwards events from one place to another, debouncing.
    /// </summary>
    public sealed class DebounceEventForwarder<T> where T : EventArgs {
        /// <summary>
        /// In milliseconds.
        /// </summary>
        private const int DefaultTimeout = 100;
        private readonly DispatcherTimer _timer;
        private object _sender;
        private T _args;

        /// <summary>
        /// ctor
        /// </summary>
        public DebounceEventForwarder() : this(DefaultTimeout, null) { }

        /// <summary>
        /// ctor
        /// </summary>
        public DebounceEventForwarder(EventHandler<T> eventHandler) : this(DefaultTimeout, eventHandler) { }

        /// <summary>
        /// ctor
        /// </summary>
        public DebounceEventForwarder(int timeoutInMilliseconds) : this(timeoutInMilliseconds, null) { }

        /// <summary>
        /// ctor
        /// </summary>
        public DebounceEventForwarder(int timeoutInMilliseconds, EventHandler<T> eventHandler) {
            if (eventHandler != null) {
                EventSource += eventHandler;
            }

            // DispatcherTimer binds to the constructing thread's dispatcher, so ticks and the
            // forwarded event run on that thread.
            _timer = new DispatcherTimer {
                Interval = TimeSpan.FromMilliseconds(timeoutInMilliseconds)
            };
            _timer.Tick += TimerTick;
        }

        private void TimerTick(object sender, EventArgs e) {
            // Stopped first so one burst of calls forwards exactly once.
            _timer.Stop();

            // Read into a local so that a concurrent remove cannot null the handler between the
            // check and the call.
            EventHandler<T> handler = _eventSource;

            if (handler == null) return;
            handler(_sender, _args);
        }

        /// <summary>
        /// Event which is fired once the timeout has passed after the last call to EventSink.
        /// 
        /// Either this, or the argument EventHandler in the constructor, must be set to register with the dispatcher.
        /// </summary>
        public event EventHandler<T> EventSource {
            // Lock-free add. The loop retries Combine until no other thread has changed the field
            // in between.
            add {
                EventHandler<T> prevHandler;
                EventHandler<T> currHandler = _eventSource;
                do {
                    prevHandler = currHandler;
                    EventHandler<T> newHandler = (EventHandler<T>)Delegate.Combine(prevHandler, value);
                    currHandler = Interlocked.CompareExchange(ref _eventSource, newHandler, prevHandler);
                } while (currHandler != prevHandler);
            }
            // Lock-free remove, using the same retry loop as add.
            remove {
                EventHandler<T> prevHandler;
                EventHandler<T> currHandler = _eventSource;
                do
                {
                    prevHandler = currHandler;
                    EventHandler<T> newHandler = (EventHandler<T>)Delegate.Remove(prevHandler, value);
                    currHandler = Interlocked.CompareExchange(ref _eventSource, newHandler, prevHandler);
                } while (currHandler != prevHandler);
            }
        }

        /// <summary>
        /// Only the last sender and args survive. Example: with 100 ms, calls at 0, 50 and 120 ms
        /// forward once at about 220 ms with the third call's arguments.
        /// </summary>
        private void InternalEventSink(object sender, T args) {
            _sender = sender;
            _args = args;
            // Stop and Start restart the interval from this call.
            if (_timer.IsEnabled) {
                _timer.Stop();
            }
            _timer.Start();
        }

        /// <summary>
        /// Event sink which debounces the EventSource events.
        /// </summary>
        public EventHandler<T> EventSink {
            // Each get returns an equal delegate over the same method, so unsubscribing with a
            // later get works.
            get { return InternalEventSink; }
        }

        private EventHandler<T> _eventSource;
    }
}
