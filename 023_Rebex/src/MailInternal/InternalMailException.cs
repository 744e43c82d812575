/*
 * Declares an assembly-internal exception type whose three constructors pass an optional message
 * and inner exception to the base Exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

namespace MailInternal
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
        /// Stores the causing exception as InnerException, so callers can still see the original
        /// failure.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
