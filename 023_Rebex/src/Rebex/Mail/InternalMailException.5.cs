/*
 * Declares an internal mail exception type whose three constructors forward their arguments to the
 * matching Exception constructors.
 */
namespace Rebex.Mail
{
    using System;

    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its details stay reachable from the
        /// wrapper.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
