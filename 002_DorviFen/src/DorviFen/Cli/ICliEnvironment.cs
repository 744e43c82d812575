/*
 * Declares an environment that hands out a CliContext through GetContext.
 */
using Rebex.SftpServer.ConsoleApp.Cli;

namespace DorviFen.Cli
{
	public interface ICliEnvironment
	{
		CliContext GetContext();
	}
}
