/*
 * Declares an internal mail exception whose constructors only forward a message and inner cause to
 * Exception.
 */
using System;

namespace Rebex.Mail.Internal
{
    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the wrapped failure as InnerException so its original stack trace survives.
        /// </summary>
        public InternalMailException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
