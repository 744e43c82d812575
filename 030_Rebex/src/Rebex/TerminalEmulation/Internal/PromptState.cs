/*
 * Names the prompt phases, and None is zero, so it is the default value.
 */
namespace Rebex.TerminalEmulation.Internal;
using Rebex.TerminalEmulation;

enum PromptState
{
	None = 0,
	Prompt = 1,
	Command = 2
}
