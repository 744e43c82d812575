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

		// the built-in buffer screen implementation (C# only)
		Screen staticScreen = new Screen(80, 15);

		// the VT100 emulator
		Vt100 terminal = new Vt100();

		// initialize the terminal from screen's default state
		staticScreen.CopyTo(terminal);

		// modify the terminal's state (e.g. by sending keyboard input, or by event handling)
		terminal.Column = 30;
		// The cursor moves in two steps, with the column set first and the row second.
		terminal.Row = 10;
		// The colour is mapped through the terminal's palette, so the value stored can be an
		// approximation of magenta.
		terminal.BackgroundColor = terminal.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		terminal.DefaultForeground = Rebex.TerminalEmulation.TerminalColor.White;

		// save the terminal output to buffer for decoding
		byte[] buffer = terminal.Output.ToArray();

		// decode the terminal output into the screen's tables - screen's state should now match the terminal's
		staticScreen.CheckDecode(buffer, 0, buffer.Length);

		// encode and update the terminal to the current screen's state
		staticScreen.CopyTo(terminal);
		#endregion
	}
}
