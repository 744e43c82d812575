/*
 * Wraps another exception, copying its message unless a message is given explicitly.
 */
using System;

namespace Rebex.Internal
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Reads innerException.Message before chaining, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException)
        {
            return;
        }

        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
            return;
        }
    }
}
