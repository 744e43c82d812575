/*
 * Declares a factory that builds a CLI environment from a script and its parse result.
 */
namespace DorviFen.Cli
{
	public interface IPowerShellMode
	{
		ICliEnvironment CreateEnvironment(ScriptFile file, ParseResult result);
	}
}
