/*
 * Underline styles for console text: none, single or double.
 */
namespace Rebex.TerminalEmulation;

public enum ConsoleUnderline
{
	None,
	Single,
	Double
}
