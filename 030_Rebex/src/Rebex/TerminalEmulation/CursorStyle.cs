/*
 * Cursor shapes: block, underline or beam.
 */
namespace Rebex.TerminalEmulation;

public enum CursorStyle
{
	Block,
	Underline,
	Beam
}
