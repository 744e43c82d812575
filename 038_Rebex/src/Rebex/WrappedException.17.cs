using System;

namespace Rebex
{
    /// <summary>
    /// Custom exception that is thrown when other exceptions need to be wrapped.  
    /// </summary>
    class WrappedException : Exception
    {
        /// <summary>
        /// Reuses the inner message; a null inner throws NullReferenceException here.
        /// </summary>
        public WrappedException(Exception inner) : this(inner.Message, inner)
        {
        }

        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
