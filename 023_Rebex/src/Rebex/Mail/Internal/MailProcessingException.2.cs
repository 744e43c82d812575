/*
 * An internal exception type that adds no members, only passing an optional message and inner
 * exception to System.Exception.
 */
namespace Rebex.Mail.Internal
{

    internal class MailProcessingException : System.Exception
    {
        public MailProcessingException() { }
        public MailProcessingException(string message) : base(message) { }
        public MailProcessingException(string message, System.Exception inner) : base(message, inner) { }
    }

}
