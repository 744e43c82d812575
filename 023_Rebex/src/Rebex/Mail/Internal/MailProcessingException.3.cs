/*
 * Exception type for mail processing failures, with the usual three constructors passed through to
 * Exception.
 */
using System;
using System.Runtime.ExceptionServices;
namespace Rebex.Mail.Internal
{
    /// <summary>
    /// Without an access modifier it is internal, usable only inside this assembly.
    /// </summary>
    class MailProcessingException : Exception
    {
        public MailProcessingException() { }
        public MailProcessingException(string message) : base(message) { }
        public MailProcessingException(string message, Exception innerException) : base(message, innerException) { }
    }
}
