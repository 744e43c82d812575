/*
 * Defines an internal mail exception whose three constructors pass their arguments straight to
 * System.Exception.
 */
namespace Rebex.Mail.Internal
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
		/// Wraps a lower-level failure, keeping it as InnerException for callers.
		/// </summary>
		public MailInternalException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
