/*
 * Wraps another exception, reusing its message and keeping it as the inner exception.
 */
using System;

namespace Common
{
    class WrapperException : Exception
    {
        /// <summary>
        /// Copies the message from x, so a null x throws NullReferenceException here.
        /// </summary>
        public WrapperException(Exception x)
            : this(x.Message, x) { }

        public WrapperException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
