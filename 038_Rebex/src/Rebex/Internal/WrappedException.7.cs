/*
 * Defines an exception that carries another exception as its inner exception.
 */
using System;

namespace Rebex.Internal
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Takes its message from the wrapped exception.
        /// </summary>
        public WrappedException(Exception e)
            : this(e.Message, e)
        { }

        public WrappedException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
