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
