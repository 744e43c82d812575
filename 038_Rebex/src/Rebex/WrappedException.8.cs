/*
 * Wraps another exception as the inner exception, copying its message unless one is given.
 */
using System;

namespace Rebex
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null innerException throws here, when its Message is read.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException) { }
        public WrappedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
