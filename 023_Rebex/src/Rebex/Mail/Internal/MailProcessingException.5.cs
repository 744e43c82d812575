/*
 * Internal exception for mail processing failures; each constructor forwards its arguments
 * unchanged to Exception.
 */
using System;

namespace Rebex.Mail.Internal
{
    internal class MailProcessingException : Exception
    {

        public MailProcessingException()
        { }

        public MailProcessingException(string message)
            : base(message)
        { }

        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public MailProcessingException(string message, Exception innerException)
            : base(message, innerException)
        { }

    }
}
