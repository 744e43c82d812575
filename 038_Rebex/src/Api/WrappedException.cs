/*
 * Wraps an exception as its inner exception, copying its message unless one is given.
 */
using System;

namespace Api
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException, since its Message is read first.
        /// </summary>
        public WrappedException(Exception inner) : this(inner.Message, inner)
        {
        }

        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
