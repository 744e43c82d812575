/*
 * Abstract response type whose constructor passes the listen thread and line to the base;
 * subclasses supply the result code.
 */
using ImapResponseLine = Rebex.Net.ImapResponseLine;
namespace Rebex.Mail.Imap
{
	internal abstract class AbstractImapResponse : ImapResponseBase
    {
		public abstract ReplyCode GetResultCode();

		public AbstractImapResponse(ImapListenThread listen, ImapResponseLine responseLine)
			: base(listen, responseLine)
		{
		}
    }
}
