/*
 * Fills an 80-by-25 screen with per-cell colors and attributes, cell size, cursor, default and
 * highlight colors, and a selection, and then calls Reset on that same screen. Because Reset comes
 * last, every setting made above lasts only until that call.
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

		// create and fill the screen (C# only)
		Screen screen = new Screen(80, 25);
		// GetNearestColor maps each named color to one the screen offers before it is stored for
		// cell (10,1).
		screen.SetForeground(10, 1, screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightGreen));
		screen.SetAttribute(10, 1, Rebex.TerminalEmulation.TerminalAttribute.Bold);
		screen.SetForeground(10, 2, screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightRed));
		screen.SetAttribute(10, 2, Rebex.TerminalEmulation.TerminalAttribute.Underscore);
		screen.CellDimensions = new System.Drawing.SizeF(10, 16f);
		screen.CursorType = Rebex.TerminalEmulation.TerminalCursorType.Line;
		// Cursor position (5,3) lies inside the 80-by-25 grid.
		screen.CursorPosition = new System.Drawing.Point(5, 3);
		screen.DefaultBackground = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		screen.DefaultForeground = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.White);
		screen.ForegroundHighlight = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Blue);
		screen.BackgroundHighlight = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Yellow);
		// The selection spans (10,1) to (30,2), covering both styled cells at column 10, and is
		// among the state that the following Reset acts on.
		screen.SelectionRange = new SelectionRange(new System.Drawing.Point(10, 1), new System.Drawing.Point(30, 2));

		// resets the screen back to its initial state (C# only)
		screen.Reset();
		#endregion
	}
}
