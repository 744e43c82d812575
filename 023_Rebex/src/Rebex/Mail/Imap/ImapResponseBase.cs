using ImapResponseLine = Rebex.Net.ImapResponseLine;
namespace Rebex.Mail.Imap
{
	/// <summary>
	/// Written from its callers (AbstractImapResponse.cs): the constructor they call.
	/// </summary>
	internal abstract class ImapResponseBase
	{
		protected ImapResponseBase(ImapListenThread listen, ImapResponseLine responseLine)
		{
		}
	}

	/// <summary>
	/// Written from its callers (AbstractImapResponse.cs, AbstractNoBodyImapResponse.cs), which only pass it on or return it.
	/// </summary>
	internal class ImapListenThread
	{
	}

	/// <summary>
	/// Written from its callers (AbstractImapResponse.cs, AbstractNoBodyImapResponse.cs), which only pass it on or return it.
	/// </summary>
	internal class ReplyCode
	{
	}
}
