/*
 * Link flags are distinct powers of two, so values can be combined bitwise.
 */
namespace Rebex.TerminalEmulation.Internal;


enum LinkFlags
{
	Start = 1,
	End = 2,
	Hovered = 4,
	Visited = 8
}
