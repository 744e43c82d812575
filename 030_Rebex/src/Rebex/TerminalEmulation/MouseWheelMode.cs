/*
 * Names the ways mouse-wheel input can be handled; None (0) is the default value.
 */
namespace Rebex.TerminalEmulation
{
	public enum MouseWheelMode : int
	{
		None = 0,
		ScrollGui = 1,
		SendToServer = 2,
		AppDriven = 3,
	}
}
