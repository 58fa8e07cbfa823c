/*
 * Tests TransactionalPropertyBag through a small INotifyPropertyChanged setting whose properties
 * and event all go through one bag. The bag owns the values and the handler list, and it takes
 * part in TransactionScope. Changes made in a scope are readable at once, kept when the scope
 * completes and dropped when it does not. At commit the bag raises Preparing, where a throw rolls
 * back, and its change notices follow after the commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class TransactionalPropertyBagTests
    {
        /// <summary>A setting object built the way the policy assemblies build theirs.</summary>
        private sealed class Setting : INotifyPropertyChanged
        {
            public readonly TransactionalPropertyBag Properties;

            public Setting()
            {
                // The bag is handed its owner, which it uses as the sender of every change notice.
                Properties = new TransactionalPropertyBag(this);
            }

            public string Name
            {
                // No key is passed here, yet the notice the tests expect for this property carries
                // the name Name.
                get { return Properties.Get<string>(); }
                set { Properties.Set(value); }
            }

            public int Count
            {
                get { return Properties.Get<int>("Count"); }
                set { Properties.Set<int>("Count", value); }
            }

            public event PropertyChangedEventHandler PropertyChanged
            {
                // The event stores nothing itself; adding and removing handlers goes straight to
                // the bag.
                add { Properties.AddPropertyChangedHandler(this, value); }
                remove { Properties.RemovePropertyChangedHandler(this, value); }
            }
        }

        [Fact]
        public void OnlyRealChangesAreAnnouncedAndRemovedHandlersHearNothing()
        {
            // Count already holds 1 when the handler is attached, so setting it to 1 again raises
            // nothing. Only the Name change is heard, and the Count change after removal is not.
            var setting = new Setting { Count = 1 };
            var names = new List<string>();
            PropertyChangedEventHandler handler = (s, e) =>
            {
                Assert.Same(setting, s);
                names.Add(e.PropertyName);
            };
            setting.PropertyChanged += handler;

            setting.Count = 1;
            setting.Name = "a";
            setting.PropertyChanged -= handler;
            setting.Count = 2;

            Assert.Equal(new[] { "Name" }, names);
        }

        [Fact]
        public void ACommittedScopeKeepsItsChangesAndAnUncompletedOneDropsThem()
        {
            var setting = new Setting { Count = 1 };

            // Inside a scope, the new value reads back before the commit.
            using (var scope = new TransactionScope())
            {
                setting.Count = 2;
                Assert.Equal(2, setting.Count);
                scope.Complete();
            }
            // This scope is never completed, so both the new Count and the Clear are undone, and
            // Count stays at the committed 2.
            using (new TransactionScope())
            {
                setting.Count = 3;
                setting.Properties.Clear();
            }

            Assert.Equal(2, setting.Count);
            // Once every scope is disposed, the ambient transaction is back to Idle.
            Assert.Equal(TransactionState.Idle, Transaction.Current.State);
        }

        [Fact]
        public void PreparingRunsOnCommitAndAThrowRollsBack()
        {
            var setting = new Setting { Count = 1 };
            var other = new Setting();
            int prepared = 0, otherPrepared = 0;
            // Preparing runs once per commit attempt, and a bag left unchanged gets none. Throwing
            // from it makes the scope's dispose throw and roll back, so Count keeps 5 and prepared
            // ends at 2.
            setting.Properties.Preparing += (s, e) =>
            {
                prepared++;
                if (setting.Count < 0)
                    throw new InvalidOperationException("negative");
            };
            other.Properties.Preparing += (s, e) => otherPrepared++;

            using (var scope = new TransactionScope())
            {
                setting.Count = 5;
                scope.Complete();
            }
            Assert.Throws<InvalidOperationException>(() =>
            {
                using (var scope = new TransactionScope())
                {
                    setting.Count = -1;
                    scope.Complete();
                }
            });

            Assert.Equal(2, prepared);
            Assert.Equal(0, otherPrepared);
            Assert.Equal(5, setting.Count);
        }

        [Fact]
        public void NoticesOfACommitArriveAfterItWithTheNewValues()
        {
            var setting = new Setting { Count = 1 };
            var seen = new List<string>();
            // The handler records the name, the value and the transaction state at the moment the
            // notice arrives.
            setting.PropertyChanged += (s, e) => seen.Add(e.PropertyName + "=" + setting.Count + "/" + Transaction.Current.State);

            using (var scope = new TransactionScope())
            {
                setting.Count = 7;
                // Nothing is raised while the change is pending. The single notice after the
                // commit sees 7 with the transaction Idle, and it carries no property name.
                Assert.Empty(seen);
                scope.Complete();
            }

            Assert.Equal(new[] { "=7/Idle" }, seen);
        }

        [Fact]
        public void AnInnerCommitReachesOnlyTheOuterTransaction()
        {
            var setting = new Setting { Count = 1 };

            // A default inner scope that completes hands its change only to the outer transaction;
            // the outer scope is not completed, so Count returns to 1.
            using (var outer = new TransactionScope())
            {
                using (var inner = new TransactionScope())
                {
                    setting.Count = 2;
                    inner.Complete();
                }
                Assert.Equal(2, setting.Count);
            }
            Assert.Equal(1, setting.Count);

            // A joined scope left uncompleted dooms the transaction it joined.
            Assert.Throws<InvalidOperationException>(() =>
            {
                using (var outer = new TransactionScope())
                {
                    setting.Count = 3;
                    // This scope joins the outer transaction, and leaving it uncompleted dooms
                    // that transaction. outer.Complete cannot save it, so the outer scope ends
                    // with InvalidOperationException and Count is back at 1.
                    using (new TransactionScope(TransactionScopeOption.CreateNewOrJoinExisting))
                    {
                        setting.Count = 4;
                    }
                    outer.Complete();
                }
            });
            Assert.Equal(1, setting.Count);
        }
    }
}
