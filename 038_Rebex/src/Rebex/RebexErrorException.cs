/*
 * Wraps another exception, reusing its message and keeping it as the inner exception.
 */
using System;

namespace Rebex
{
    internal class RebexErrorException : Exception
    {
        /// <summary>
        /// Reads ex.Message first, so passing null throws NullReferenceException.
        /// </summary>
        public RebexErrorException(Exception ex) : this(ex.Message, ex) { }

        public RebexErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
