namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The font the screen engine <see cref="Terminal"/> lays its cells out with (the size of a cell
	/// in pixels). A terminal without a window has none. Written from the engine's calls; 025's
	/// Windows Forms control builds its own GDI+ TerminalFont with the same members instead of this one.
	/// </summary>
	internal class TerminalFont
	{
		public TerminalFont(int charWidth, int charHeight)
		{
			CharWidth = charWidth;
			CharHeight = charHeight;
		}

		public int CharWidth { get; private set; }

		public int CharHeight { get; private set; }
	}
}
