namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// Implemented by an inner-scope item so that its pending data is written back to the outer
    /// transaction.
    /// </summary>
    public interface ICommitChange
    {
        /// <summary>
        /// Save the pending item data back to the outer transaction
        /// </summary>
        void SaveChange();
    }

    /// <summary>
    /// The new() constraint lets an implementation build a fresh T when it clones an item for an
    /// inner scope.
    /// </summary>
    public interface ITransactionalItem<T> where T : class, new()
    {
        /// <summary>
        /// Create a clone item for the inner scope from the outer scoped item instance
        /// </summary>
        T CreateCloneItem(T source);

        /// <summary>
        /// Update outer scope item for Committing the inner scope item data
        /// </summary>
        void UpdatePreviousTransactionItemData(T previousScopeItem, T committingScopeItem);

        /// <summary>
        /// Clear the all updated, changing event bindings from the item. This will
        /// generally be from the Inner Scope item.
        /// </summary>
        /// <param name="item">item to clear the events from</param>
        void ClearEventBindingsFromItem(T item);

        /// <summary>
        /// Raise the changes events for this item. This will be the Outer Scope item.
        /// </summary>
        /// <param name="item">item to raise the events for</param>
        void RaiseChangedEvents(T item);
    }

    /// <summary>
    /// Internal contract between a transaction and the objects enlisted in it.
    /// </summary>
    internal interface ITransactionalResourceManagerAware<T>
	{
        /// <summary>
        /// The transaction this object is enlisted in; set together with Initialize.
        /// </summary>
        Transaction AssignedTransaction { get; set; }

        /// <summary>
        /// Enlist the object into a pending transaction and set it to be Rollbackable. When Committed the items in this list will update
        /// </summary>
        void Initialize(T outerScope);

		/// <summary>
		/// Raised when the assigned transaction finishes.
		/// </summary>
		event System.EventHandler<System.EventArgs> Completed;

		/// <summary>
		/// To indicate to the enlisted object that the transaction has been committed.
		/// </summary>
		void SendUpdateEvents();

        /// <summary>
        /// The current host to which this manager is initialized. Only valid during Initialization call.
        /// </summary>
        object Host { get; set; }
	}

    /// <summary>
    /// Picks whether a scope always starts its own transaction, joins an open one, or is tied to a
    /// System.Transactions transaction.
    /// </summary>
    public enum TransactionScopeOption
    {
        CreateNew,
        CreateNewOrJoinExisting,
        LinkedToMicrosoftTransaction
    }

    /// <summary>
    /// Backed by int, so the numbering follows declaration order and Prepared and Committed come
    /// after Aborted, not after Preparing and Committing. Adding a member in the middle renumbers
    /// every member after it.
    /// </summary>
    public enum TransactionState : int
    {
        Idle,
        Active,
        Preparing,
        Committing,
        Complete,
        Aborted,
		Prepared,
		Committed,
    }
}
