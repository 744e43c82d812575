/*
 * Cursor key mode selection: normal or application.
 */
namespace Rebex.TerminalEmulation;

public enum CursorKeyMode
{
	Normal,
	Application
}
