/*
 * Names how a wait on the terminal ended; DataReceived is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum TerminalState : int
	{
		DataReceived = 0,
		NoDataAvailable = 1,
		Disconnected = 2,
	}
}
