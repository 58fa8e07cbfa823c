/*
 * Tests TransactionalCollection: the change notices bound views receive, and an internal handler
 * that can veto a change by undoing it and throwing. It also covers rollback and commit under a
 * TransactionScope, a live mirror of an observable collection, and DataContract serialization. In
 * the scope test, changes show at once inside the scope, but subscribers hear only a single Reset
 * when it commits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class TransactionalCollectionTests
    {
        /// <summary>
        /// The short contract names A and F become the element names in the serialized XML.
        /// </summary>
        [DataContract(Name = "A")]
        public class Holder
        {
            [DataMember(Name = "F")]
            public TransactionalCollection<string> Filters = new TransactionalCollection<string>();
        }

        [Fact]
        public void ChangesAreAnnouncedToBindingsWithTheCollectionAsSender()
        {
            // Traced: Add b gives [b], Insert a at 0 gives [a,b], Add c gives [a,b,c], Move 2 to 0
            // gives [c,a,b], Remove a gives [c,b], and setting index 0 gives [z,b]. Insert is
            // announced as Add, and the read-only view sees every change without being told.
            var list = new TransactionalCollection<string>();
            var view = new ReadOnlyTransactionalCollection<string>(list);
            var actions = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) =>
            {
                Assert.Same(list, s);
                actions.Add(e.Action);
            };

            list.Add("b");
            list.Insert(0, "a");
            list.Add("c");
            list.Move(2, 0);
            list.Remove("a");
            list[0] = "z";

            Assert.Equal(new[] { "z", "b" }, view.ToArray());
            Assert.Equal(1, view.IndexOf("b"));
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add,
                                 NotifyCollectionChangedAction.Move, NotifyCollectionChangedAction.Remove, NotifyCollectionChangedAction.Replace }, actions.ToArray());
        }

        [Fact]
        public void AnInternalHandlerCanUndoAChangeAndItsErrorReachesTheCaller()
        {
            var list = new TransactionalCollection<string> { "ok" };
            // A remove has no NewItems, so the null check stops the handler reacting to its own
            // Remove. The exception then leaves Add, and the list holds only its first item.
            list.InternalCollectionChanged += (s, e) =>
            {
                if (e.NewItems == null || !e.NewItems.Contains("bad"))
                    return;
                ((TransactionalCollection<string>)s).Remove("bad");
                throw new InvalidOperationException("bad");
            };

            Assert.Throws<InvalidOperationException>(() => list.Add("bad"));
            Assert.Equal(new[] { "ok" }, list.ToArray());
        }

        [Fact]
        public void ARolledBackScopeRestoresTheItemsAndACommitAnnouncesAReset()
        {
            var list = new TransactionalCollection<string> { "a" };
            var actions = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => actions.Add(e.Action);

            // Disposing without Complete undoes the Clear, even though the emptied list is visible
            // inside the scope.
            using (new TransactionScope())
            {
                list.Clear();
                Assert.Empty(list);
            }
            Assert.Equal(new[] { "a" }, list.ToArray());

            using (var scope = new TransactionScope())
            {
                list.Add("b");
                scope.Complete();
            }
            Assert.Equal(new[] { "a", "b" }, list.ToArray());
            // Neither the rolled-back Clear nor the committed Add is announced item by item; the
            // only notice is one Reset from the commit.
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, actions.ToArray());
        }

        [Fact]
        public void ALiveMirrorKeepsTheItemsWhenItsSourceIsRebuilt()
        {
            var names = new ObservableCollection<string> { "Sales", "Branch offices" };
            var live = names.ToLive();
            var mirror = new LiveCollection<string>(live);

            // Update rebuilds the live source, and the mirror built on it must still hold both
            // items in order.
            live.Update();

            Assert.Equal(new[] { "Sales", "Branch offices" }, mirror.ToArray());
        }

        [Fact]
        public void ADataContractRoundTripKeepsTheItems()
        {
            var holder = new Holder();
            holder.Filters.Add("10.0.0.1");
            holder.Filters.Add("PC*");
            // Writing and reading back through the same serializer must give a new holder with the
            // items in order.
            var serializer = new DataContractSerializer(typeof(Holder));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, holder);
            stream.Position = 0;
            var copy = (Holder)serializer.ReadObject(stream);

            Assert.Equal(new[] { "10.0.0.1", "PC*" }, copy.Filters.ToArray());
        }
    }
}
