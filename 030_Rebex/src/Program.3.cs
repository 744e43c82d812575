/*
 * Builds an 80-by-25 screen, styles two cells and several screen-wide settings, edits one more
 * cell, and then copies the result into a 100-by-50 VT100 terminal. All state is held in
 * staticScreen until the final CopyTo, so any setter must run before that call for its value to
 * reach the terminal.
 */
using System;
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
		// Colors pass through GetNearestColor, which maps the named color to one the screen
		// offers; cell (10,1) then also gets Bold, so one cell carries both a color and an
		// attribute.
		staticScreen.SetForeground(10, 1, staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightGreen));
		staticScreen.SetAttribute(10, 1, Rebex.TerminalEmulation.TerminalAttribute.Bold);
		staticScreen.SetForeground(10, 2, staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightRed));
		staticScreen.SetAttribute(10, 2, Rebex.TerminalEmulation.TerminalAttribute.Underscore);
		staticScreen.CellDimensions = new System.Drawing.SizeF(10, 16f);
		staticScreen.CursorType = Rebex.TerminalEmulation.TerminalCursorType.Line;
		staticScreen.CursorPosition = new System.Drawing.Point(5, 3);
		staticScreen.DefaultBackground = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		staticScreen.DefaultForeground = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.White);
		staticScreen.ForegroundHighlight = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Blue);
		staticScreen.BackgroundHighlight = staticScreen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Yellow);
		// The selection runs from point (10,1) to point (30,2), so it covers both styled cells at
		// column 10.
		staticScreen.SelectionRange = new SelectionRange(new System.Drawing.Point(10, 1), new System.Drawing.Point(30, 2));

		// the screen can be modified later, via SetChar and SetAttribute methods. (C# only)
		staticScreen.SetChar(12, 2, 65);
		// Both calls target cell (13,2): Italic is set first, then Strikethrough is passed with an
		// extra false argument, which is the only difference between the two calls.
		staticScreen.SetAttribute(13, 2, Rebex.TerminalEmulation.TerminalAttribute.Italic);
		staticScreen.SetAttribute(13, 2, Rebex.TerminalEmulation.TerminalAttribute.Strikethrough, false);

		// create and fill the terminal
		Vt100 terminal = new Vt100(100, 50);
		// ResizeBuffer runs before CopyTo, so the terminal's buffer already exists at its own
		// 100-by-50 size when the smaller 80-by-25 screen is copied into it.
		terminal.ResizeBuffer();
		staticScreen.CopyTo(terminal);
		#endregion
	}
}
