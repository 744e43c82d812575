/*
 * Wraps an existing exception as the inner exception, keeping its message or taking a new one.
 */
using System;

namespace yplzm
{
    // Exception wrapper
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public WrappedException(Exception exception) : this(exception.Message, exception) { }
        public WrappedException(string message, Exception exception) : base(message, exception) { }
    }
}
