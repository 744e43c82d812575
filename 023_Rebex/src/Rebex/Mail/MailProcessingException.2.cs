/*
 * Declares an internal exception type whose three constructors pass their arguments unchanged to
 * System.Exception.
 */
#pragma warning disable 0162,0219,0414,0693

namespace Rebex.Mail
{
	class MailProcessingException : System.Exception
	{
		public MailProcessingException() { }
		public MailProcessingException(string message) : base(message) { }
		/// <summary>
		/// Keeps the underlying failure available as InnerException.
		/// </summary>
		public MailProcessingException(string message, System.Exception innerException) : base(message, innerException) { }
	}
}
