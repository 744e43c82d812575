namespace Rebex.Commands
{
	// Factory of command line interpreters.
	internal interface ICommandInterpreterFactory
	{
		ICommandInterpreter Create(IShellContext context, string command, BBC arguments);
	}
}
