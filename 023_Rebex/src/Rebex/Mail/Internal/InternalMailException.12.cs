/*
 * Declares an internal exception type that adds nothing to Exception beyond its three standard
 * constructors, each forwarding to base.
 */
namespace Rebex.Mail.Internal
{
    using System;

    internal class InternalMailException : Exception
    {
        public InternalMailException() : base()
        {
        }
        public InternalMailException(string message) : base(message)
        {
        }
        /// <summary>
        /// Keeps the causing exception as InnerException, preserving its details for callers.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
