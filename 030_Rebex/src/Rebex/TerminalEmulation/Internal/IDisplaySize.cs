/*
 * Exposes a display's width and height as two read-only integers.
 */
namespace Rebex.TerminalEmulation.Internal;

interface IDisplaySize
{
	int Width { get; }
	int Height { get; }
}
