namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// One character cell of the terminal screen: the character and its attributes. Colours are
	/// <see cref="TerminalColor"/> indexes (0-15, or 16-255 of the 256-colour table). Written from
	/// its callers (the screen engine <see cref="Terminal"/>'s cell arrays).
	/// </summary>
	public struct TerminalCell
	{
		/// <summary>Gets or sets the glyph of the cell.</summary>
		public TerminalGlyph Glyph { get; set; }

		/// <summary>Gets or sets the character of the cell (of the Basic Multilingual Plane).</summary>
		public char Character
		{
			get { return Glyph.CodePoint <= 0xFFFF ? (char)Glyph.CodePoint : '\uFFFD'; }
			set { Glyph = new TerminalGlyph(value); }
		}

		public int ForeColor { get; set; }

		public int BackColor { get; set; }

		public bool Bold { get; set; }

		public bool Italic { get; set; }

		public bool Blink { get; set; }

		public ConsoleUnderline Underline { get; set; }

		/// <summary>Gets or sets whether the line wrapped to the next one after this (its last) cell.</summary>
		public bool LineWrap { get; set; }

		/// <summary>Gets or sets whether the cell holds the left half of a two-cell character.</summary>
		public bool LeftHalfOfWideChar { get; set; }

		/// <summary>Gets or sets whether the cell holds the right half of a two-cell character.</summary>
		public bool RightHalfOfWideChar { get; set; }

		public override string ToString()
		{
			return Glyph.ToString();
		}
	}
}
