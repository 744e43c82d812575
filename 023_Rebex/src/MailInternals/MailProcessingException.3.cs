/*
 * Declares an internal exception type that adds no members and hands each constructor's arguments
 * to Exception.
 */
using System;

namespace MailInternals
{
    internal class MailProcessingException : Exception
    {
        public MailProcessingException()
        {
        }

        public MailProcessingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The wrapped exception stays reachable through InnerException.
        /// </summary>
        public MailProcessingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
