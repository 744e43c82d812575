/*
 * A command's text together with an awaitable exit code.
 */
namespace swhhl
{
	internal interface ICommandResult
	{
		zeodo<int> WaitForExitCode();

		string Command { get; }
	}
}
