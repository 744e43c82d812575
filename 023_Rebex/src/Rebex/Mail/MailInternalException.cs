/*
 * An internal mail exception that adds nothing beyond the three standard constructors passed to
 * Exception.
 */
using System;

namespace Rebex.Mail
{
   internal class MailInternalException : System.Exception
   {
      public MailInternalException()
      {
      }

      public MailInternalException(string message)
      : base(message)
      {
      }

      /// <summary>
      /// Keeps the underlying failure available through InnerException.
      /// </summary>
      public MailInternalException(string message, Exception innerException)
      : base(message, innerException)
      {
      }
   }
}
