/*
 * Options for whether the Alt key goes to the menu, the terminal, or both.
 */
namespace Rebex.TerminalEmulation;

public enum AltKeyMode
{
	MenuAndTerminal,
	Menu,
	Terminal
}
