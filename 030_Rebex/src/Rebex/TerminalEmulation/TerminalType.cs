/*
 * Names the supported terminal types; Ansi is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum TerminalType : int
	{
		Ansi = 0,
		Wyse60 = 1,
		Pick = 2,
		VT52 = 3,
		NoPty = 4,
	}
}
