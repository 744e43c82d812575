/*
 * Builds a command by name for a terminal session from parsed arguments.
 */
namespace Rebex.Commands
{
	internal interface ICommandFactory
	{
		ICommand CreateCommand(ITerminalSession session, string name, CommandArguments arguments);
	}
}
