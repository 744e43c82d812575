namespace Rebex.Mail.Commands
{
	/// <summary>
	/// Written from its callers (ResultCommand.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class CommandBase
	{
		protected CommandBase(CommandDefinition command, CommandTimeout timeout)
		{
		}

		public abstract CommandResult GetResult();
	}

	/// <summary>
	/// Written from its callers (ResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandDefinition
	{
	}

	/// <summary>
	/// Written from its callers (ResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandResult
	{
	}

	/// <summary>
	/// Written from its callers (ResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandTimeout
	{
	}
}
