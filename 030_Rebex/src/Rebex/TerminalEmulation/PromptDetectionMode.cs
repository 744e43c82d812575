/*
 * Names prompt detection modes; Auto is zero and is the declared default.
 */
namespace Rebex.TerminalEmulation
{
	public enum PromptDetectionMode : int
	{
		Auto = 0,
		PreferReceivedData = 1,
	}
}
