/*
 * Exception type that wraps another exception as its inner cause.
 */
using System;

namespace Rebex.IO
{
    internal class WrappedIOException : Exception
    {
        /// <summary>
        /// Reuses the inner exception's message, so a null inner throws NullReferenceException.
        /// </summary>
        public WrappedIOException(Exception inner)
            : this(inner.Message, inner)
        {
        }
        public WrappedIOException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
