/*
 * Narrows the abstract response so that subclasses supply only a Status property, which
 * GetResultCode returns as the result code.
 */
using ImapResponseLine = Rebex.Net.ImapResponseLine;
namespace Rebex.Mail.Imap
{
	internal abstract class AbstractNoBodyImapResponse : AbstractImapResponse
    {
		public abstract ReplyCode Status {get;}

		public AbstractNoBodyImapResponse(ImapListenThread listen, ImapResponseLine responseLine)
			: base(listen, responseLine)
		{
		}

		public override ReplyCode GetResultCode()
		{
			return this.Status;
		}
	}
}
