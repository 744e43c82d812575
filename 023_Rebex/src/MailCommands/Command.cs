namespace MailCommands
{
	/// <summary>
	/// Written from its callers (SpecialCommand.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class Command
	{
		protected Command(CommandSubGroup subGroup, CommandKind command)
		{
		}

		public abstract CommandType GetCommandType();
	}

	/// <summary>
	/// Written from its callers (SpecialCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandKind
	{
	}

	/// <summary>
	/// Written from its callers (SpecialCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandSubGroup
	{
	}

	/// <summary>
	/// Written from its callers (SpecialCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandType
	{
	}
}
