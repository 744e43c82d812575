/*
 * Lists the kinds of status line item, and None is zero, so it is the default value.
 */
namespace Rebex.TerminalEmulation.Internal;

enum StatusLineItem
{
	None,
	Title,
	Position,
	Mode,
	Message,
	Time,
}
