/*
 * Wraps another exception in an internal exception type, copying its message unless a message is
 * given.
 */
using System;

namespace Rebex
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null innerException throws NullReferenceException here, because its Message is read
        /// before the base constructor runs.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
