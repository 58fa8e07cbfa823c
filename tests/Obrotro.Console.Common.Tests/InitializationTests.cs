/*
 * Checks that CommonInitialization.Initialize registers component info and a single event bus in a
 * container and refuses a second call on it. Also checks that the bus delivers a broadcast only to
 * handlers subscribed for that event-args type. VerifyInitialized throws until Initialize has run
 * on the same container.
 */
using System;
using System.Collections.Generic;
using Obrotro.Console.Common;
using Xunit;

namespace Obrotro.Console.Common.Tests
{
    public class InitializationTests
    {
        private sealed class TestEventArgs : EventArgs
        {
        }

        [Fact]
        public void InitializeRegistersComponentAndEventBusOnce()
        {
            var container = new UnityContainer();
            Assert.Throws<InvalidOperationException>(() => CommonInitialization.VerifyInitialized(container));

            CommonInitialization.Initialize(container, "GroupPolicy", "1.0.0.0", "XDGP");

            CommonInitialization.VerifyInitialized(container);
            Assert.Equal("XDGP", container.Resolve<IComponentInfo>().ErrorIdPrefix);
            // Two resolves return one instance, so every consumer of this container shares the
            // same bus.
            Assert.Same(container.Resolve<IEventBus>(), container.Resolve<IEventBus>());
            Assert.Throws<InvalidOperationException>(() => CommonInitialization.Initialize(container, "GroupPolicy", "1.0.0.0", "XDGP"));
        }

        [Fact]
        public void EventBusReachesSubscribersOfTheType()
        {
            var container = new UnityContainer();
            CommonInitialization.Initialize(container, "GroupPolicy", "1.0.0.0", "XDGP");
            var bus = container.Resolve<IEventBus>();
            var received = new List<object>();
            EventHandler<TestEventArgs> handler = (sender, e) => received.Add(sender);

            // Broadcast returns false with no handler of the type subscribed and true once one has
            // run, so after Unsubscribe only the middle broadcast reaches the list.
            Assert.False(bus.Broadcast(this, new TestEventArgs()));
            bus.Subscribe(handler);
            Assert.True(bus.Broadcast(this, new TestEventArgs()));
            bus.Unsubscribe(handler);
            Assert.False(bus.Broadcast(this, new TestEventArgs()));

            Assert.Equal(new object[] { this }, received);
        }
    }
}
