/*
 * Declares an assembly-internal exception whose constructors pass message and inner exception
 * straight to Exception.
 */
using System;

namespace Rebex.Mail
{
    internal class InternalMailException : Exception
    {
        // Constructors
        public InternalMailException() { }
        public InternalMailException(string message) : base(message) { }
        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public InternalMailException(string message, Exception inner) : base(message, inner) { }
    }
}
