/*
 * Names command parser stages from Start to Complete, numbered from one, so a zero value has no
 * name.
 */
namespace Rebex.TerminalEmulation.Internal;

enum CommandParserState
{
	Start = 1,
	Parameters = 2,
	Intermediate = 3,
	Final = 4,
	Complete = 5
}
