using System;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Settings of a terminal: its type, encoding, size, and the sequences its keys send. Shared by
	/// the shell channels (004, 017, 032), <see cref="Shell"/>, the decoders and the key translator.
	/// Written from its callers.
	/// </summary>
	public class TerminalOptions
	{
		private Encoding encoding = EncodingTools.UTF8;

		/// <summary>Gets or sets the terminal type.</summary>
		public TerminalType TerminalType { get; set; }

		/// <summary>Gets or sets the terminal name announced to the server.</summary>
		public string TerminalName { get; set; } = "xterm";

		/// <summary>Gets or sets the encoding of the data sent and received.</summary>
		public Encoding Encoding
		{
			get { return encoding; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				encoding = value;
			}
		}

		/// <summary>Gets or sets the number of columns, or null for the default.</summary>
		public int? Columns { get; set; }

		/// <summary>Gets or sets the number of rows, or null for the default.</summary>
		public int? Rows { get; set; }

		/// <summary>Gets or sets whether typed characters are echoed locally.</summary>
		public bool LocalEcho { get; set; }

		/// <summary>Gets or sets whether a Telnet channel sends a carriage return as CR NUL (RFC 854).</summary>
		public bool TelnetEscapesCarriageReturn { get; set; }

		/// <summary>Gets or sets what the function keys send.</summary>
		public FunctionKeysMode FunctionKeysMode { get; set; }

		/// <summary>Gets or sets what the Backspace key sends.</summary>
		public BackspaceSequence BackspaceSequence { get; set; } = BackspaceSequence.Del;

		/// <summary>Gets or sets whether backspace is sent as ^H in pasted text.</summary>
		public bool ForceNondestructiveBackspace { get; set; }

		/// <summary>Gets or sets what the Enter key sends.</summary>
		public NewLineSequence NewLineSequence { get; set; } = NewLineSequence.CR;

		/// <summary>Gets or sets how a break is sent.</summary>
		public BreakSequence BreakSequence { get; set; }

		/// <summary>Gets or sets whether Home and End send the alternative sequences.</summary>
		public bool AlternativeHomeEndKeys { get; set; }

		/// <summary>Cursor keys in application mode (DECCKM), switched by the remote side.</summary>
		internal bool ApplicationCursorKeys { get; set; }

		/// <summary>VT52 mode (DECANM reset), switched by the remote side.</summary>
		internal bool UseVt52Mode { get; set; }

		private bool reverseVideo;
		private ColorScheme colorScheme;

		/// <summary>Screen in reverse video (DECSCNM), switched by the remote side.</summary>
		internal bool ReverseVideo
		{
			get { return reverseVideo; }
			set
			{
				reverseVideo = value;
				Revision++;
			}
		}

		/// <summary>The colour scheme the screen is drawn in; Monochrome draws all text light on black.</summary>
		internal ColorScheme ColorScheme
		{
			get { return colorScheme; }
			set
			{
				colorScheme = value;
				Revision++;
			}
		}

		/// <summary>Gets a number that changes whenever an option the screen is drawn with changes.</summary>
		internal int Revision { get; private set; }

		/// <summary>Wrap at the right margin (DECAWM), switched by the remote side.</summary>
		internal bool AutoWrap { get; set; } = true;

		/// <summary>Wrap as soon as the last column is written instead of at the next character.</summary>
		internal bool ImmediateWrap { get; set; }

		/// <summary>Backspace at column 0 goes to the end of the line above (xterm's mode 45).</summary>
		internal bool ReverseWrap { get; set; }

		internal TextStyle GetTextStyle(bool italic, ConsoleUnderline underline, bool bold, bool blink)
		{
			TextStyle style = TextStyle.None;
			if (bold)
				style |= TextStyle.Bold;
			if (italic)
				style |= TextStyle.Italic;
			if (underline != ConsoleUnderline.None)
				style |= TextStyle.Underline;
			if (underline == ConsoleUnderline.Double)
				style |= TextStyle.DoubleUnderline;
			if (blink)
				style |= TextStyle.Blink;
			return style;
		}

		/// <summary>Gives the colours and style of text in the colour scheme.</summary>
		internal void ApplyColorScheme(TerminalPalette palette, bool italic, ConsoleUnderline underline, bool bold, bool blink, ref int foreColor, ref int backColor, out TextStyle style)
		{
			style = GetTextStyle(italic, underline, bold, blink);
			if (colorScheme != ColorScheme.Monochrome)
				return;
			bool inverse = backColor != TerminalColor.Black && foreColor == TerminalColor.Black;
			foreColor = bold ? TerminalColor.White : TerminalColor.LightGray;
			backColor = TerminalColor.Black;
			if (inverse)
			{
				backColor = foreColor;
				foreColor = TerminalColor.Black;
			}
		}

		/// <summary>Gives the colours of text without attributes in the colour scheme.</summary>
		internal void GetDefaultColors(TerminalPalette palette, bool italic, ConsoleUnderline underline, bool bold, bool blink, out int foreColor, out int backColor)
		{
			foreColor = TerminalColor.LightGray;
			backColor = TerminalColor.Black;
			TextStyle style;
			ApplyColorScheme(palette, italic, underline, bold, blink, ref foreColor, ref backColor, out style);
		}

		/// <summary>Gets the sequence the Enter key sends.</summary>
		public string GetLineEndingString()
		{
			switch (NewLineSequence)
			{
				case NewLineSequence.CRLF:
					return "\r\n";
				case NewLineSequence.LF:
					return "\n";
				default:
					return "\r";
			}
		}

		/// <summary>
		/// An override of the sequence of a key for this terminal type, or null when there is none
		/// (the key translator then uses its own table).
		/// </summary>
		internal string TranslateKey(ConsoleKey key, ConsoleModifiers modifiers)
		{
			return null;
		}

		/// <summary>Creates a copy of these options.</summary>
		public TerminalOptions Clone()
		{
			return (TerminalOptions)MemberwiseClone();
		}
	}
}
