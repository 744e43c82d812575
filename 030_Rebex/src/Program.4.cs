using System.Drawing;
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
		screen.SetForeground(10, 1, screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightGreen));
		screen.SetAttribute(10, 1, Rebex.TerminalEmulation.TerminalAttribute.Bold);
		screen.SetForeground(10, 2, screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.BrightRed));
		screen.SetAttribute(10, 2, Rebex.TerminalEmulation.TerminalAttribute.Underscore);
		screen.CellDimensions = new SizeF(10, 16f);
		screen.CursorType = Rebex.TerminalEmulation.TerminalCursorType.Line;
		screen.CursorPosition = new Point(5, 3);
		screen.DefaultBackground = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		screen.DefaultForeground = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.White);
		screen.ForegroundHighlight = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Blue);
		screen.BackgroundHighlight = screen.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Yellow);
		screen.SelectionRange = new SelectionRange(new Point(10, 1), new Point(30, 2));

		// a new screen with the same contents (C# only)
		Screen copiedScreen = new Screen(screen);

		// new screens with different size and same contents (C# only)
		Screen scaledScreen = new Screen(Screen.NeighborMode.ScaledContent, 20, 20, screen);
		// This mode uses a target size of 40x10 and keeps the source's contents.
		Screen resizedScreenR = new Screen(Screen.NeighborMode.ScaledGeometry, 40, 10, screen);
		// This mode differs from the previous one only by also scaling cell dimensions, with the
		// same 40x10 size.
		Screen resizedScreenRE = new Screen(Screen.NeighborMode.ScaledGeometryAndCellDimensions, 40, 10, screen);

		// new screens with same size and different contents (C# only)
		Screen visualStateScreen = new Screen(Screen.NeighborMode.VisualState, 80, 25, screen);
		// These modes keep the source's 80x25 size but take a different part of its state.
		Screen selectedScreen = new Screen(Screen.NeighborMode.Selection, 80, 25, screen);

		// new screen containung a 22x22 part of the existing screen (C# only)
		Screen clippedScreen = new Screen(Screen.NeighborMode.Clipped, 22, 22, screen);
		#endregion
	}
}
