/*
 * Builds a styled 80-by-25 screen, clones its data, changes the clone's cell size and cursor, and
 * builds a second screen from that clone. The changes are made on the clone, not on staticScreen.
 */
using Rebex;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Interop;

class Rebex_Snippet
{
	static void Main()
	{
		Snippet();
	}

	static void Snippet()
	{
		#region Example
		// (type: class, name: Snippet)

		// build the initial screen state (C# only)
		Screen staticScreen = new Screen(80, 25);
		staticScreen.SetForeground(10, 1, staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightGreen));
		staticScreen.SetAttribute(10, 1, Rebex.TerminalEmulation.TerminalAttribute.Bold);
		staticScreen.SetForeground(10, 2, staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightRed));
		staticScreen.SetAttribute(10, 2, Rebex.TerminalEmulation.TerminalAttribute.Underscore);
		// The cell size here is 10 wide by 16 high; integer literals convert to float for SizeF.
		staticScreen.CellDimensions = new System.Drawing.SizeF(10, 16);
		staticScreen.CursorType = Rebex.TerminalEmulation.TerminalCursorType.Line;
		staticScreen.CursorPosition = new System.Drawing.Point(5, 3);
		staticScreen.DefaultBackground = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		staticScreen.DefaultForeground = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.White);
		staticScreen.ForegroundHighlight = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Blue);
		staticScreen.BackgroundHighlight = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Yellow);
		staticScreen.SelectionRange = new SelectionRange(new System.Drawing.Point(10, 1), new System.Drawing.Point(30, 2));

		// replace the default screen data (C# only)
		ScreenData data = staticScreen.Clone() as ScreenData;
		// Width and height are swapped from the original 10-by-16, giving cells 16 wide by 10
		// high. Because the clone is cast with as, data is null if Clone's result is not a
		// ScreenData, and this line would then throw a NullReferenceException.
		data.CellDimensions = new System.Drawing.SizeF(16, 10);
		// (65,18) lies inside the 80-by-25 grid that the clone was taken from.
		data.CursorPosition = new System.Drawing.Point(65, 18);
		data.CursorType = Rebex.TerminalEmulation.TerminalCursorType.Block;
		// The new screen takes its state from the changed clone, so it differs from staticScreen
		// in cell size, cursor position and cursor type.
		Screen replacedDataScreen = new Screen(data);
		#endregion
	}
}
