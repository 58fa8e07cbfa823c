using System;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// Provides a simple alternative to using the Transaction class directly.
    /// Works similarly to System.Transactions.TransactionScope which uses the DTC
    /// infrastructure for performing transacted operations.
    /// </summary>
    public sealed class TransactionScope : IDisposable
    {
        /// <summary>
        /// Stays false unless Complete runs, so leaving the using block early or by exception
        /// always rolls back.
        /// </summary>
        private bool _completeCalled;

        public TransactionScope()
        {
            CurrentTransaction = Transaction.CreateNew();
        }

        /// <summary>
        /// The option is passed to Transaction.CreateNew and kept for callers to read; the
        /// parameterless constructor leaves it at its default value.
        /// </summary>
        public TransactionScope(TransactionScopeOption option)
        {
            CurrentTransaction = Transaction.CreateNew(option);
            TransactionScopeOption = option;
        }

        public TransactionScopeOption TransactionScopeOption { get; private set; }

        /// <summary>
        /// Sets the internal flag on the scope object indicating that the operations
        /// performed within the using block were successful.  If this method is not called
        /// prior to leaving the using block, the action will be interpreted as an implicit 
        /// error, and the transaction will be rolled back.
        /// </summary>
        public void Complete()
        {
            _completeCalled = true;
        }

        private Transaction CurrentTransaction { get; set; }

        public void Dispose()
        {
            // Dispose settles the transaction exactly once: commit on success, rollback otherwise.
            if (_completeCalled)
            {
                try
                {
                    CurrentTransaction.Commit();
                }
                catch (Exception)
                {
                    // A failed commit is rolled back before the exception is rethrown, so the
                    // caller still sees the original commit error.
                    CurrentTransaction.Rollback();
                    throw;
                }
            }
            else
            {
                CurrentTransaction.Rollback();
            }
        }
    }
}
