/*
 * Names the text selection modes; Standard is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum TextSelectionMode : int
	{
		Standard = 0,
		Block = 1,
	}
}
