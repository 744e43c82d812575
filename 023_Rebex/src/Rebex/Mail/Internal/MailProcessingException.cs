/*
 * Internal exception type whose three constructors pass an optional message and inner exception
 * straight to System.Exception.
 */
namespace Rebex.Mail.Internal
{
  internal class MailProcessingException : System.Exception
  {
    public MailProcessingException() : base() {}
    public MailProcessingException(string message) : base(message) {}
    public MailProcessingException(string message, System.Exception innerException) : base(message, innerException) {}
  }
}
