namespace Rebex.Mail.Client
{
	/// <summary>
	/// Written from its callers (FixedResultCommand.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class MailCommandBase
	{
		protected MailCommandBase(MailSession session, CommandOptions options)
		{
		}

		public abstract CommandResult GetResult();
	}

	/// <summary>
	/// Written from its callers (FixedResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandOptions
	{
	}

	/// <summary>
	/// Written from its callers (FixedResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandResult
	{
	}

	/// <summary>
	/// Written from its callers (FixedResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class MailSession
	{
	}
}
