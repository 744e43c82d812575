/*
 * Wraps an exception as its inner exception, reusing its message unless one is given.
 */
using System;

namespace InternalHelpers
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Reads inner.Message, so inner must not be null.
        /// </summary>
        public WrappedException(Exception inner) : this(inner.Message, inner)
        {
        }

        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
