/*
 * Two tests of the list controls. One sorts servers and their site headers with a comparer from
 * ComparerGenerator, so each header leads its items, then applies a ListViewFilter that hides rows
 * of a collapsed group while keeping every header. The other sends three collection-change events
 * quickly into a DebounceEventForwarder on a thread with its own dispatcher and expects only the
 * last to be forwarded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Obrotro.Console.CommonControls.ListControls;
using Xunit;

namespace Obrotro.Console.CommonControls.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Belongs to one site header, returned only for the "Site" property; GroupChanged is never
        /// raised.
        /// </summary>
        private class Server : ICanBeGrouped
        {
            private readonly IGroupHeader _site;

            public Server(string name, IGroupHeader site)
            {
                Name = name;
                _site = site;
            }

            public string Name { get; private set; }

            public string Site
            {
                get { return _site.DisplayName; }
            }

            public IGroupHeader GetGroupHeader(string propertyName)
            {
                return propertyName == "Site" ? _site : null;
            }

            public IEnumerable<IGroupHeader> AllGroupHeaders
            {
                get { return new[] { _site }; }
            }

            public event EventHandler<GroupChangedEventArgs> GroupChanged;
        }

        [Fact]
        public void GroupedList_SortsItemsUnderTheirHeadersAndHidesCollapsedGroups()
        {
            var container = TestContainer.Create();
            // Only London is set expanded; Berlin keeps its default, and the filter result shows
            // its server hidden.
            var london = new StringGroupHeader<Server>(container, "London", s => s.Site) { IsExpanded = true };
            var berlin = new StringGroupHeader<Server>(container, "Berlin", s => s.Site);
            var rows = new List<object>
            {
                new Server("lon-2", london), london, new Server("ber-1", berlin), new Server("lon-1", london), berlin
            };
            var sortByName = new SortDefinition { FieldName = "Name", Comparer = StringComparer.Ordinal, Direction = ListSortDirection.Ascending };

            // Sorting by Name within the "Site" grouping puts groups in ascending site order, each
            // header first: Berlin, ber-1, London, lon-1, lon-2.
            rows.Sort(new Comparison<object>(ComparerGenerator.Generate(new[] { sortByName }, ListSortDirection.Ascending, typeof(Server), "Site").Compare));
            // Keyed to the same group property the sort used.
            var filter = new ListViewFilter("Site");

            Assert.Equal(new[] { "Berlin", "ber-1", "London", "lon-1", "lon-2" },
                rows.Select(r => r is Server ? ((Server)r).Name : ((IGroupHeader)r).DisplayName).ToArray());
            Assert.Equal(new[] { "Berlin", "London", "lon-1", "lon-2" },
                rows.Where(filter.FilterFunction).Select(r => r is Server ? ((Server)r).Name : ((IGroupHeader)r).DisplayName).ToArray());
        }

        [Fact]
        public void SelectionBurst_IsForwardedOnceWithTheLastChange()
        {
            var forwarded = new List<NotifyCollectionChangedEventArgs>();
            var last = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);

            // The forwarder's timer runs on the dispatcher of the thread that made it, here a
            // thread of its own.
            var uiThread = new Thread(() =>
            {
                // The handler ends the dispatcher so Dispatcher.Run returns and the thread can
                // finish.
                var forwarder = new DebounceEventForwarder<NotifyCollectionChangedEventArgs>(20, (s, e) =>
                {
                    forwarded.Add(e);
                    Dispatcher.CurrentDispatcher.InvokeShutdown();
                });
                forwarder.EventSink(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, "a"));
                forwarder.EventSink(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, "b"));
                forwarder.EventSink(this, last);
                // Pumps the dispatcher so the forwarder's timer can fire; without it nothing would
                // be forwarded.
                Dispatcher.Run();
            }) { IsBackground = true };
            uiThread.Start();

            // A timed Join fails the test rather than hanging if nothing is forwarded.
            Assert.True(uiThread.Join(TimeSpan.FromSeconds(10)));
            // Of the three events only the last one arrives.
            Assert.Equal(new[] { last }, forwarded.ToArray());
        }
    }
}
