/*
 * Wraps another exception, reusing its message and keeping it as the inner exception.
 */
using System;

namespace ghric
{
    internal class RebexException : Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException when its Message is read.
        /// </summary>
        public RebexException(Exception inner) : this(inner.Message, inner) { }
        public RebexException(string message, Exception inner) : base(message, inner) { }
    }
}
