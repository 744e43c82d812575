/*
 * An internal mail exception whose constructors pass an optional message and inner cause straight
 * to System.Exception, adding no state of its own.
 */
using System;

namespace Rebex.Mail.Internal
{
    internal class MailInternalException : Exception
    {
        public MailInternalException()
        {
        }

        public MailInternalException(string message)
            : base(message)
        {
        }

        public MailInternalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
