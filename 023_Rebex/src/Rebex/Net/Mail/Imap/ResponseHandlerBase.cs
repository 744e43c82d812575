namespace Rebex.Net.Mail.Imap
{
	/// <summary>
	/// Written from its callers (ImapResponseHandler.cs): the constructor they call.
	/// </summary>
	internal abstract class ResponseHandlerBase
	{
		protected ResponseHandlerBase(ResponseMessage message, StatusLine statement)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ImapResponseHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class HandlerResult
	{
	}

	/// <summary>
	/// Written from its callers (ImapResponseHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class ResponseMessage
	{
	}

	/// <summary>
	/// Written from its callers (ImapResponseHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class StatusLine
	{
	}
}
