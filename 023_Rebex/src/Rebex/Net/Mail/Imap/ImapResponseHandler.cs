/*
 * Abstract IMAP handler that passes message and status line to its base.
 */
namespace Rebex.Net.Mail.Imap
{
	internal abstract class ImapResponseHandler : ResponseHandlerBase
	{
		/// <summary>
		/// Each concrete handler builds its own result.
		/// </summary>
		public abstract HandlerResult GetResult();

		public ImapResponseHandler(ResponseMessage message, StatusLine statement) : base(message, statement)
		{
		}
	}
}
