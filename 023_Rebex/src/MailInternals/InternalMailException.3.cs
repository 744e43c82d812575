/*
 * Declares an exception visible only inside its assembly; its three constructors add no state and
 * pass their arguments straight to Exception.
 */
using System;

namespace MailInternals
{
    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message) : base(message)
        {
        }

        /// <summary>
        /// Wraps an underlying failure, which stays reachable through InnerException.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
