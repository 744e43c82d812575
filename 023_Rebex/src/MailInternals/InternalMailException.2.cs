/*
 * Declares an internal exception type whose three constructors pass their arguments unchanged to
 * the matching System.Exception constructors, adding no members.
 */
using System;

namespace MailInternals
{
    internal class InternalMailException : Exception
    {
        public InternalMailException() : base()
        {
        }

        public InternalMailException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the wrapped failure available as InnerException.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
