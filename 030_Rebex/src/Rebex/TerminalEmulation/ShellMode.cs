/*
 * Names the shell modes; Prompt is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum ShellMode : int
	{
		Prompt = 0,
		WellKnownShell = 1,
	}
}
