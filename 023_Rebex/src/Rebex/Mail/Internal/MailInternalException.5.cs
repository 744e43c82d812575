/*
 * An internal exception type that adds nothing to Exception; each of its three constructors passes
 * its message and inner exception straight to the base.
 */
namespace Rebex.Mail.Internal
{
    using System;

    internal class MailInternalException : Exception
    {
        public MailInternalException()
        {
        }

        public MailInternalException(string message) : base(message)
        {
        }

        public MailInternalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
