/*
 * Names the outcomes of polling for incoming data; NoData is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum PollResult : int
	{
		NoData = 0,
		DataAvailable = 1,
		Closed = 2,
	}
}
