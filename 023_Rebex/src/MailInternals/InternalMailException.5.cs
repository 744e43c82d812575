/*
 * An internal Exception subclass with no members of its own; each constructor just forwards to
 * Exception.
 */
using System;

namespace MailInternals
{
    internal class InternalMailException : Exception
    {
        public InternalMailException() { }
        public InternalMailException(String message) :
            base(message)
        {
        }
        /// <summary>
        /// Keeps the causing exception available as InnerException.
        /// </summary>
        public InternalMailException(String message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
