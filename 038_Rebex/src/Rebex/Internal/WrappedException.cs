/*
 * Wraps another exception as the inner exception, by default reusing that exception's message.
 */
using System;

namespace Rebex.Internal
{
    class WrappedException : Exception
    {
        /// <summary>
        /// A null ex throws NullReferenceException here, because ex.Message is read before the base
        /// constructor runs.
        /// </summary>
        public WrappedException(Exception ex) : this(ex.Message, ex)
        {

        }

        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
