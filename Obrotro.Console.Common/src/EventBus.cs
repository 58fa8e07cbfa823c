using System;
using System.Collections.Generic;
using Obrotro.Console.Common;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// An event bus implementation.
    /// 
    /// Code that publishes events notifies the event bus of the event
    /// published to broadcast it to all subscribers.
    /// 
    /// Code that wants to subscribe (i.e. receive events) adds itself
    /// as an event handler to this event bus.
    /// 
    /// Note: we are using object type instead of EventHandler<T> type:
    /// this is because of C#'s lack of support for covariance. See the specific
    /// line for a workaround.
    /// </summary>
    public class EventBus : IEventBus
    {
        private readonly object _lock = new object();
        /// <summary>
        /// Keyed by the exact event-args type. The value is that type's combined
        /// EventHandler&lt;T&gt;, stored as object.
        /// </summary>
        private readonly IDictionary<object, object> _eventHandlers = new Dictionary<object, object>();

        public void Subscribe<T>(EventHandler<T> handler) where T : EventArgs
        {
            lock (_lock)
            {
                // The first handler is stored as is and later ones are combined into it.
                // Subscribing the same handler twice makes it run twice.
                if (!_eventHandlers.TryGetValue(typeof(T), out object foundValue))
                {
                    _eventHandlers.Add(typeof(T), handler);
                }
                else
                {
                    var updatedHandlers = (EventHandler<T>)foundValue;
                    updatedHandlers += handler;

                    _eventHandlers[typeof(T)] = updatedHandlers;
                }
            }
        }

        public void Unsubscribe<T>(EventHandler<T> handler) where T : EventArgs
        {
            lock (_lock)
            {
                // Unsubscribing from a type with no entry does nothing.
                if (!_eventHandlers.TryGetValue(typeof(T), out var foundValue))
                {
                    return;
                }

                var updatedHandlers = (EventHandler<T>)foundValue;
                // Removes the last matching registration. An unknown handler leaves the delegate
                // unchanged.
                updatedHandlers -= handler;

                _eventHandlers[typeof(T)] = updatedHandlers;
            }
        }

        public bool Broadcast<T>(object sender, T args) where T : EventArgs
        {
            Log.TraceMsg("EventBus.Broadcast({0}, {1})", sender, args);

            object foundValue;
            lock (_lock)
            {
                // Lookup uses T as written at the call site. Broadcast<EventArgs> reaches only
                // EventArgs subscribers, even with derived args.
                // Unsubscribing the last handler leaves a null entry, which counts as no
                // subscriber.
                if (!_eventHandlers.TryGetValue(typeof(T), out foundValue) || foundValue == null)
                {
                    return false;
                }
            }

            // We need to call EventHandler<T>. However:
            // - C# doesn't support covariance on types. Covariance on methods, only.
            // - we cannot store EventHandler<T> where T could be base EventArgs types (because we would 
            //   then need to call Subscribe on all the base types. So, we need object type to store stuff.
            //
            // Converting via cast to EventHandler<T> gets the compiler happy.
            var typedEventHandler = (EventHandler<T>)foundValue;
            // Runs outside the lock, so handlers may subscribe or unsubscribe; those changes apply
            // from the next Broadcast. A throwing handler stops later ones and the exception
            // reaches the caller.
            typedEventHandler(sender, args);
            
            return true;
        }
    }
}
