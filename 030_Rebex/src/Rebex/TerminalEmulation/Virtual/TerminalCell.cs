namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// One character cell of the terminal screen: the character and its attributes. Colours are
	/// <see cref="TerminalColor"/> indexes (0-15, or 16-255 of the 256-colour table). Written from
	/// its callers (the screen engine's cell arrays).
	/// </summary>
	public struct TerminalCell
	{
		public char Character { get; set; }

		public int ForeColor { get; set; }

		public int BackColor { get; set; }

		public bool Bold { get; set; }

		public bool Italic { get; set; }

		public bool Blink { get; set; }

		public bool Inverse { get; set; }

		public ConsoleUnderline Underline { get; set; }

		public override string ToString()
		{
			return Character.ToString();
		}
	}
}
