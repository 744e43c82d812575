/*
 * Declares start, stop, refresh, action-request handling and cursor queries for a terminal.
 */
namespace Rebex.TerminalEmulation.Internal;

interface ITerminalController
{
	void Start();
	void Stop();
	void HandleActionRequest(Rebex.TerminalEmulation.ActionRequestEventArgs args);
	void Refresh();
	/// <summary>
	/// Column and row are passed by reference, and any implementation must assign style because it
	/// is an out parameter.
	/// </summary>
	void GetCursor(ref int column, ref int row, bool visible, out Rebex.TerminalEmulation.CursorStyle style);
}
