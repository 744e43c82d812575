/*
 * Names the colors a scheme palette can set; Background is the zero default.
 */
namespace Rebex.TerminalEmulation
{
	public enum SchemeColorName : int
	{
		Background = 0,
		Foreground = 1,
		Bold = 2,
		Faint = 3,
		Italic = 4,
		SingleUnderline = 5,
		DoubleUnderline = 6,
	}
}
