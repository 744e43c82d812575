/*
 * Wraps an exception as the inner exception of a new one, reusing or replacing its message.
 */
using System;

namespace Rebex
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Reads inner.Message, so a null inner fails before the base constructor runs.
        /// </summary>
        public WrappedException (Exception inner)
            : this(inner.Message, inner)
        {
        }

        public WrappedException (string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
