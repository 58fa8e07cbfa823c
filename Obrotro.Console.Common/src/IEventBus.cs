using System;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Typed publish/subscribe of events; see EventBus.
    /// </summary>
    public interface IEventBus
    {
        void Subscribe<T>(EventHandler<T> handler) where T : EventArgs;

        void Unsubscribe<T>(EventHandler<T> handler) where T : EventArgs;

        /// <summary>
        /// Returns false when nobody subscribed to T.
        /// </summary>
        bool Broadcast<T>(object sender, T args) where T : EventArgs;
    }
}
