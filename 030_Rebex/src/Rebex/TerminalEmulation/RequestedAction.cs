/*
 * Names actions the emulator can ask its host to perform. The zero default is DisconnectRequest,
 * so a zeroed value reads as a disconnect request, not as no action.
 */
namespace Rebex.TerminalEmulation
{
	public enum RequestedAction : int
	{
		DisconnectRequest = 0,
		RingBell = 1,
		ResizeScreen = 2,
		ExecuteCommand = 3,
		IconName = 4,
		WindowTitle = 5,
		DoubleWidthSingleHeightLine = 6,
		DoubleWidthDoubleHeightTopLine = 7,
		DoubleWidthDoubleHeightBottomLine = 8,
		SingleWidthSingleHeightLine = 9,
		InvertScreenColors = 10,
		NewLineMode = 11,
		LocalEcho = 12,
		KeyboardAutoRepeat = 13,
	}
}
