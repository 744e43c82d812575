/*
 * Exposes a read-only prompt state and an enable switch that callers can set.
 */
namespace Rebex.TerminalEmulation.Internal;
using Rebex.TerminalEmulation;

interface INavigator
{
	PromptState State { get; }
	bool IsEnabled { get; set; }
}
