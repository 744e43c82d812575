/*
 * Wraps an inner exception, reusing its message unless one is given.
 */
using System;

namespace Rebex
{
    internal class RebexException : Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException when Message is read.
        /// </summary>
        public RebexException(Exception inner) : this(inner.Message, inner)
        {
        }

        public RebexException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
