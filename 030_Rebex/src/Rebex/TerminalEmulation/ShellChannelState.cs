/*
 * Names the two shell channel states; NotConnected is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum ShellChannelState : int
	{
		NotConnected = 0,
		Connected = 1,
	}
}
