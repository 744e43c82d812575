/*
 * Declares an internal exception type with the three standard constructors, each forwarding to
 * System.Exception.
 */
namespace Rebex.Net.Mail.Imap
{
	internal class ImapNonexistentMessageException : System.Exception
	{
		public ImapNonexistentMessageException()
		{
		}

		public ImapNonexistentMessageException(string message)
		: base(message)
		{
		}

		/// <summary>
		/// Keeps the causing exception available through InnerException.
		/// </summary>
		public ImapNonexistentMessageException(string message, System.Exception innerException)
		: base(message, innerException)
		{
		}
	}
}
