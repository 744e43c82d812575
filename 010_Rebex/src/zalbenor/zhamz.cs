using System;

namespace zalbenor
{
    /// <summary>
    /// Manages <see cref="T:TransactionIsolationLevel"/> of the current thread and an associated transaction's lifetime.
    /// </summary>
    /// <remarks>
    /// Notice that a transaction is a technology that allows a block of changes to be performed in a manner
    /// that makes it look like an atomic operation to other threads. A lock guarantees that a block of changes
    /// can be performed by one thread with no interference from other actors.
    /// Another stipulation of transactions is that if any part of the transaction fails, all changes should be
    /// rolled back to the state in which the system was prior to performing them. A transaction block must either
    /// have a commit at the end, or a rollback, otherwise an exception will be thrown. If an exception occurs
    /// within the transaction block, transaction will be automatically rolled back.
    /// </remarks>
    internal interface zhamz : IDisposable
    {
        /// <summary>
        /// Commits pending changes to the underlaying system.
        /// </summary>
        void efooo();

        /// <summary>
        /// Rolls back the transaction.
        /// </summary>
        void vyhld();

        /// <summary>
        /// Determines what is allowed from changes
        /// made by the current process before they are committed.
        /// </summary>
        /// <remarks>
        /// Transaction IsolationLevel is not set to Serializable by default, however it is recomended to do so.
        /// This forces the transaction to lock underlaying system against any other changes.
        /// Notice that locks acquired for the purpose of securing transactional operations are not released
        /// until the end of the transaction.
        /// </remarks>
        int grbpq();

        /// <summary>
        /// Gets the transaction context.
        /// (e.g. System.Transactions.TransactionScope for System.Transactions.Transaction or Overlay)
        /// </summary>
        void efatt();

        /// <summary>
        /// Pushes a resource state into the transaction.
        /// </summary>
        void mufyi(string resourceState);

        /// <summary>
        /// Gets a value indicating whether transaction was committed or not.
        /// </summary>
        /// <returns>true - transaction has been committed and closed; otherwise, false.</returns>
        /// <remarks>
        /// In overlay: Close means just the committed state. Rollbacked transaction is managed separately.
        /// </remarks>
        bool peokz();
    }
}
