/*
 * Auto-wrap settings for terminal output: off, on, or a Dos variant.
 */
namespace Rebex.TerminalEmulation;

public enum AutoWrapMode
{
	Off,
	On,
	Dos
}
