/*
 * An internal exception type for mail code, whose constructors pass any message and inner
 * exception straight to Exception.
 */
namespace Rebex.Mail.Internal
{
    using System;

    internal class InternalMailException : Exception
    {
        public InternalMailException() { }

        public InternalMailException(string message)
            : base(message) { }

        /// <summary>
        /// Keeps the causing exception as InnerException so its stack trace survives the rethrow.
        /// </summary>
        public InternalMailException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
