/*
 * Declares a parser that exposes only whether it has finished.
 */
namespace Rebex.TerminalEmulation.Internal;
using Rebex.TerminalEmulation;

interface IPromptDetectionParser
{
	bool IsFinished { get; }
}
