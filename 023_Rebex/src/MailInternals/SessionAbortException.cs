/*
 * Defines an internal exception type with no members of its own; each of its three constructors
 * passes any message and inner exception to Exception.
 */
using System;

namespace MailInternals
{
    internal class SessionAbortException : Exception
    {
        /// <inheritdoc/>
        public SessionAbortException()
        {
        }

        /// <inheritdoc/>
        public SessionAbortException(string message) : base(message)
        {
        }

        /// <inheritdoc/>
        public SessionAbortException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
