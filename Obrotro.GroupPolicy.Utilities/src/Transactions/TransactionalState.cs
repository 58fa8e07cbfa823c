using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// The committed store of a transactional object and its copies in open transactions. Outside
    /// a transaction the store is used directly; the first change inside one enlists a copy made
    /// from the outer scope's item, which the commit writes back.
    /// </summary>
    internal sealed class TransactionalState<T> where T : class
    {
        private readonly Dictionary<Transaction, ScopeCopy> _copies = new Dictionary<Transaction, ScopeCopy>();
        private readonly Func<T, T> _clone;
        private readonly Action<T, T> _copyBack;
        private readonly object _host;
        private readonly Action _prepare;

        internal TransactionalState(T store, Func<T, T> clone, Action<T, T> copyBack, object host, Action prepare)
        {
            Store = store;
            _clone = clone;
            _copyBack = copyBack;
            _host = host;
            _prepare = prepare;
        }

        internal T Store { get; private set; }

        /// <summary>
        /// The item to read: the copy of the innermost transaction that holds one, else the store.
        /// </summary>
        internal T Read
        {
            get { return Find(Transaction.Current, false); }
        }

        /// <summary>
        /// The item to change: in an active transaction its copy, enlisted on first use.
        /// </summary>
        internal T Write
        {
            get { return Find(Transaction.Current, true); }
        }

        private T Find(Transaction transaction, bool enlist)
        {
            if (transaction.Outer == null)
                return Store;

            ScopeCopy copy;
            if (_copies.TryGetValue(transaction, out copy))
                return copy.Item;

            if (!enlist || transaction.State != TransactionState.Active)
                return Find(transaction.Outer, enlist);

            // The outer transaction gets its copy first, so this one commits into it.
            T outer = Find(transaction.Outer, true);
            copy = new ScopeCopy(this);
            transaction.Enlist(copy, outer, _host, _prepare);
            _copies[transaction] = copy;
            return copy.Item;
        }

        private sealed class ScopeCopy : ITransactionalResourceManagerAware<T>
        {
            private readonly TransactionalState<T> _owner;
            private T _outer;

            internal ScopeCopy(TransactionalState<T> owner)
            {
                _owner = owner;
            }

            internal T Item { get; private set; }

            public Transaction AssignedTransaction { get; set; }

            public object Host { get; set; }

            public event EventHandler<EventArgs> Completed;

            public void Initialize(T outerScope)
            {
                _outer = outerScope;
                Item = _owner._clone(outerScope);
                var transaction = AssignedTransaction;
                transaction.Completed += (s, e) =>
                {
                    // Committed or rolled back, the copy is done with.
                    _owner._copies.Remove(transaction);
                    if (Completed != null)
                        Completed(this, e);
                };
            }

            public void SendUpdateEvents()
            {
                _owner._copyBack(_outer, Item);
            }
        }
    }
}
