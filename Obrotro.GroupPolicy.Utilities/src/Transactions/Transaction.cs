using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// A unit of work over transactional bags and collections. Objects changed while a transaction
    /// is current work on copies; Commit writes the copies back to the outer scope, Rollback drops
    /// them. Transactions nest per thread.
    /// </summary>
    public sealed class Transaction
    {
        /// <summary>
        /// Stands for "no transaction": never active, so enlisted objects use their own stores.
        /// </summary>
        private static readonly Transaction _idle = new Transaction(null);

        [ThreadStatic]
        private static Stack<Transaction> _active;

        private readonly List<Action> _prepareActions = new List<Action>();
        private readonly List<Action> _commitActions = new List<Action>();
        private int _joinCount;
        private bool _rollbackOnly;

        private Transaction(Transaction outer)
        {
            Outer = outer;
            State = outer == null ? TransactionState.Idle : TransactionState.Active;
        }

        /// <summary>
        /// The transaction of the current thread; when none is open, an idle one (never null).
        /// </summary>
        public static Transaction Current
        {
            get { return _active != null && _active.Count > 0 ? _active.Peek() : _idle; }
        }

        public TransactionState State { get; private set; }

        /// <summary>
        /// The transaction that was current when this one began (the idle one at the bottom).
        /// </summary>
        internal Transaction Outer { get; private set; }

        /// <summary>
        /// Raised once the transaction has committed or rolled back; change notices held back
        /// during the commit are delivered through it.
        /// </summary>
        public event EventHandler<EventArgs> Completed;

        public static Transaction CreateNew()
        {
            return CreateNew(TransactionScopeOption.CreateNew);
        }

        public static Transaction CreateNew(TransactionScopeOption option)
        {
            Transaction current = Current;
            if (option == TransactionScopeOption.CreateNewOrJoinExisting && current.State == TransactionState.Active)
            {
                // The joining scope's Commit or Rollback only settles its own share.
                current._joinCount++;
                return current;
            }

            if (option == TransactionScopeOption.LinkedToMicrosoftTransaction)
                throw new NotSupportedException("Transactions are not linked to System.Transactions.");

            var transaction = new Transaction(current);
            if (_active == null)
                _active = new Stack<Transaction>();
            _active.Push(transaction);
            return transaction;
        }

        /// <summary>
        /// Enlists an object: it is initialized with its outer scope item, raises its Preparing
        /// through <paramref name="prepare"/> and writes its copy back in SendUpdateEvents.
        /// </summary>
        internal void Enlist<T>(ITransactionalResourceManagerAware<T> resource, T outerScope, object host, Action prepare)
        {
            resource.AssignedTransaction = this;
            resource.Host = host;
            resource.Initialize(outerScope);
            resource.Host = null;

            if (prepare != null)
                _prepareActions.Add(prepare);
            _commitActions.Add(resource.SendUpdateEvents);
        }

        public void Commit()
        {
            if (_joinCount > 0)
            {
                _joinCount--;
                return;
            }

            if (State != TransactionState.Active)
                throw new InvalidOperationException("The transaction is not active.");

            if (_rollbackOnly)
                throw new InvalidOperationException("A scope that joined the transaction did not complete.");

            // A Preparing handler that throws stops the commit; the scope then rolls back.
            State = TransactionState.Preparing;
            foreach (var prepare in _prepareActions.ToArray())
                prepare();

            // While committing, the outer stores queue their notices on Completed.
            State = TransactionState.Committing;
            foreach (var commit in _commitActions)
                commit();

            End(TransactionState.Complete);
        }

        public void Rollback()
        {
            if (_joinCount > 0)
            {
                _joinCount--;
                _rollbackOnly = true;
                return;
            }

            // Rolling back after a failed commit or a second time does nothing more.
            if (State == TransactionState.Idle || State == TransactionState.Complete || State == TransactionState.Aborted)
                return;

            End(TransactionState.Aborted);
        }

        private void End(TransactionState state)
        {
            if (_active != null && _active.Count > 0 && _active.Peek() == this)
                _active.Pop();

            State = state;
            var completed = Completed;
            Completed = null;
            if (completed != null)
                completed(this, EventArgs.Empty);
        }
    }
}
