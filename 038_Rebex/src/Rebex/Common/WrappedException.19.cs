/*
 * Wraps an exception, reusing its message and keeping the original as the inner exception.
 */
using System;

namespace Rebex.Common
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null argument throws here, since its Message is read first.
        /// </summary>
        public WrappedException(Exception except)
            : this(except.Message, except)
        {
        }

        public WrappedException(string message, Exception innerException)
            :base (message, innerException)
        {
        }
    }
}
