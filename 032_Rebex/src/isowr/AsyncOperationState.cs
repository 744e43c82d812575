using System.Runtime.CompilerServices;
using System.Threading;

namespace isowr
{
    /// <summary>
    /// Stores asynchronous operation information.
    /// </summary>
    internal class AsyncOperationState
    {
        /// <summary>
        /// Readonly, so the state passed to the constructor stays with the operation for its whole
        /// life and may be null.
        /// </summary>
        private readonly object userState; // user supplied state
        private int id;
        /// <summary>
        /// Shared by all instances and only changed through Interlocked, so each new operation
        /// takes the next number.
        /// </summary>
        private static int lastId = 0;
        /// <summary>
        /// Null until a command is assigned, and the setter allows replacing or clearing it.
        /// </summary>
        private vauka activeCommand; // currently active command

        /// <summary>
        /// Gets or sets the ID of this asynchronous operation.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets user defined object.
        /// </summary>
        public object UserState
        {
            get { return userState; }
        }

        /// <summary>
        /// Get or sets an active command for this asychronous operation.
        /// </summary>
        public vauka ActiveCommand
        {
            get { return activeCommand; }
            set { activeCommand = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncOperationState"/> class with the specified user object.
        /// </summary>
        /// <param name="state">Application-supplied target object for this asynchronous operation.</param>
        public AsyncOperationState(object state)
        {
            // Interlocked.Increment keeps ids unique when operations start on several threads at
            // once; the first instance gets 1, and after int.MaxValue the counter wraps to
            // negative values.
            id = Interlocked.Increment(ref lastId);
            userState = state;
        }
    }
}
