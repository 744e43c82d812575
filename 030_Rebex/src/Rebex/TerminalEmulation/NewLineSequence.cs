/*
 * Names the line-ending sequences; CR is zero, so an unset field means CR.
 */
namespace Rebex.TerminalEmulation
{
	public enum NewLineSequence : int
	{
		CR = 0,
		CRLF = 1,
		LF = 2,
	}
}
