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

		// initialize the terminal from screen default state
		byte[] buffer = staticScreen.ToByteArray();
		// Writing the encoded default state first puts the terminal in the screen's baseline
		// state, so the changes made below are all that its output then carries.
		terminal.Write(buffer, 0, buffer.Length);

		// modify the terminal state (e.g. by sending keyboard input, or by event handling)
		terminal.Column = 30;
		// Column and row are set separately, so the cursor ends at column 30, row 10 only after
		// both assignments.
		terminal.Row = 10;
		// GetNearestColor maps the named colour onto the terminal's own palette before it is
		// assigned.
		terminal.BackgroundColor = terminal.GetNearestColor(Rebex.TerminalEmulation.TerminalColor.Magenta);
		terminal.DefaultForeground = Rebex.TerminalEmulation.TerminalColor.White;

		// save the terminal output to buffer for decoding
		buffer = terminal.Output.ToArray();

		// decode the terminal output into screen's tables - screen's state should now match the terminal
		staticScreen.CheckDecode(buffer, 0, buffer.Length);

		// encode the updated screen
		buffer = staticScreen.ToByteArray();

		// update the terminal to the current screen's state by feeding the update buffer
		terminal.Write(buffer, 0, buffer.Length);
		#endregion
	}
}
