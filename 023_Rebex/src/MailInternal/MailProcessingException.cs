/*
 * Internal exception for mail processing failures, whose constructors forward any message and
 * inner exception unchanged to Exception.
 */
using System;

namespace MailInternal
{
    internal class MailProcessingException : Exception
    {
        public MailProcessingException()
        {
        }
        public MailProcessingException(string message) : base(message)
        {
        }
        public MailProcessingException(string message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
