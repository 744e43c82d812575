namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (ProtocolCommand.cs): the constructor they call.
	/// </summary>
	internal abstract class Command
	{
		protected Command(InternalMailClient client, MailTransport transport)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ProtocolCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandStatus
	{
	}

	/// <summary>
	/// Written from its callers (ProtocolCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class InternalMailClient
	{
	}

	/// <summary>
	/// Written from its callers (ProtocolCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class MailTransport
	{
	}
}
