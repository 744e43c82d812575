using System;
using System.Text;
using System.Diagnostics;
using Rebex.TerminalEmulation;

namespace idwzl
{
	/// \internal
	/// <summary>
	/// <see cref="AnsiControlDecoder"/> represents ANSI control character decoder.
	/// </summary>
	internal class AnsiControlDecoder
	{
		#region Enum

		/// <summary>
		/// The expected type of character(s) received
		/// </summary>
		private enum State
		{
			/// <summary>
			/// The numbers are not contiguous and only their names are compared, so the order of
			/// the values has no meaning.
			/// </summary>
			Text = 0,			// waiting for regular text (or some control character)
			Escape = 1,			// got ESC
			CsiSequence = 3,		// got partial CSI
			OscSequence = 4,			// got partial OSC
			DcsSequence = 6,		// got partial DCS
			Intermediate = 2,		// got intermediate escape character, waiting for last character
			StringTerminator = 7,	// waiting for backslash char to terminate DCS and OSC
			WaitForChar = 10,	// waiting for specified control character to terminate the escape sequence
			WaitForAnyChar = 11,	// waiting for one of specified control characters to terminate the escape sequence
			SkipChars = 12,		// processing current control sequence
		}

		#endregion

		#region Constants
		private const char Nul = (char)0;

		// single char commands

		private const char Etx = '\u0003',		// ETX
						  Eot = '\u0004',		// EOT
						  Enq = '\u0005',		// ENQ
						  Ack = '\u0006',		// ACK
						  Bel = '\u0007',		// BEL (OSC terminator)
						  Bs = '\u0008',		// BS
						  Ht = '\u0009',		// HT
						  Lf = '\u000A',		// LF
						  Vt = '\u000B',		// VT
						  Ff = '\u000C',		// FF
						  Cr = '\u000D',		// CR
						  So = '\u000E',		// SO
						  Si = '\u000F',		// SI
						  Dc1 = '\u0011',		// DC1
						  Dc3 = '\u0013',		// DC3
						  Can = '\u0018',		// CAN (cancel escape sequence)
						  Sub = '\u001A',		// SUB (cancel escape sequence)
						  Esc = '\u001B',		// ESC (general escape character)
						  Del = '\u007F',		// DEL
						  
						  // escape char + 0x40 (Fe):
						  Csi = '\u009B',		// CSI (ESC [)
						  CsiFe = '\u005B',		// CSI seq  (ESC + Fe)
						  Osc = '\u009D',		// OSC (ESC ])
						  OscFe = '\u005D',		// OSC seq  (ESC + Fe)
						  Ss2 = '\u008E',		// SS2 (ESC N)
						  Ss2Fe = '\u004E',		// SS2 seq  (ESC + Fe)
						  Ss3 = '\u008F',		// SS3 (ESC O)
						  Ss3Fe = '\u004F',		// SS3 seq  (ESC + Fe)
						  Ind = '\u0084',		// IND (Index)
						  IndFe = '\u0044',		// IND seq (ESC + Fe)
						  Nel = '\u0085',		// NEL (Next Line)
						  NelFe = '\u0045',		// NEL seq (ESC + Fe)
						  Hts = '\u0088',		// HTS (Horizontal Tab Set)
						  HtsFe = '\u0048',		// HTS seq (ESC + Fe)
						  Ri = '\u008D',		// RI (Reverse Index)
						  RiFe = '\u004D',		// RI seq (ESC + Fe)
						  Dcs = '\u0090',		// DCS (Device Control Sequence)
						  DcsFe = '\u0050',		// DCS seq (ESC + Fe)
						  St = '\u009C',		// ST
						  StFe = '\u005C';		// ST seq
		#endregion

		#region Variables

		private TerminalOptions options;
		private bool alternateFont = false;					// alternate font selected (SGR 11, 12)?
		private bool clearPending = false;					// clear the sequence on the next character
		private readonly StringBuilder sequence = new StringBuilder();
		private readonly StringBuilder output = new StringBuilder();

		private AnsiControlDecoder.State state = State.Text;
		private char terminator = Nul;
		private char[] terminators;
		private int skipCount = 0;
		
		#endregion

		#region Declaration

		/// <summary>
		/// Creates a new instance of the <see cref="AnsiControlDecoder"/> class with preconfigured values.
		/// </summary>
		public AnsiControlDecoder(Rebex.TerminalEmulation.TerminalOptions options)
		{ this.options = options; }
		
		public bool IsInSequence { get { return state != State.Text; } }
		/// <summary>
		/// These are read after a character has been handled; sequence still holds the last CSI
		/// body or the 'D' appended for BS until clearPending clears it on the next character.
		/// </summary>
		public bool IsCursorUp { get { return sequence.Length > 0 && sequence[sequence.Length - 1] == 'A'; } }
		public int CursorUpCount { get { return sequence.Length == 0 || sequence[sequence.Length - 1] != 'A' ? -1 : GetMoveCount(); } }
		public bool IsCursorRight { get { return sequence.Length > 0 && sequence[sequence.Length - 1] == 'C'; } }
		public int CursorRightCount { get { return sequence.Length == 0 || sequence[sequence.Length - 1] != 'C' ? -1 : GetMoveCount(); } }
		public bool IsCursorLeft { get { return sequence.Length > 0 && sequence[sequence.Length - 1] == 'D'; } }
		public int CursorLeftCount { get { return sequence.Length == 0 || sequence[sequence.Length - 1] != 'D' ? -1 : GetMoveCount(); } }

		/// <summary>
		/// Gets the cursor move parameter.
		/// </summary>
		private int GetMoveCount()
		{
			// A sequence of only the final letter, as from BS or a bare CSI A, means a move of
			// one.
			if (sequence.Length == 1)
				return 1;
			int index = 0, count = sequence.Length - 1;
			// count now leaves out the final letter; if the char before it is not a digit, that
			// char is left out too.
			if (sequence[count - 1] < '0' || sequence[count - 1] > '9')
				count--;
			// A leading non-digit, such as a private marker, is skipped.
			if (sequence[index] < '0' || sequence[index] > '9') {
				index = 1;
				count--; // also another fall back
			}
			if (count < 1)
				return 1;
			try {
				// Input such as "5;2" fails to parse, so the move falls back to 1 instead of
				// throwing.
				int value = int.Parse(sequence.ToString(index, count), System.Globalization.CultureInfo.InvariantCulture);
				// Zero or a negative value means one move, as in ANSI cursor commands.
				return value < 1 ? 1 : value;
			} catch (FormatException) {
				return 1;
			}
		}

		#endregion
		
		/// <summary>
		/// Clears current control sequence.
		/// </summary>
		public void Clear()
		{
			state = State.Text;
			sequence.Length = 0;
		}

		/// <summary>
		/// Part of ANSI parser - Handles single character.
		/// </summary>
		/// <param name="ch">Character to be processed.</param>
		/// <returns>true if consumed, false if should be passed onward</returns>
		public bool ProcessCharacter(char ch)
		{
			// Wyse60 has its own state machine; every other terminal type uses the ANSI path, with
			// VT52 and Pick handled inside it.
			if (options.TerminalType == TerminalType.Wyse60)
				return ProcessWyseCharacter(ch);
			else
				return ProcessAnsiCharacter(ch);
		}


		//-----------------------------------------------------------------------------
		// Part of ANSI parser - Handles single character.
		// Parameters: ch = character to be processed
		// Returns: true if consumed, false if should be passed onward
		//-----------------------------------------------------------------------------
		private bool ProcessAnsiCharacter(char ch)
		{
			// Clearing is put off to the next character so that the cursor properties still see
			// the finished sequence.
			if (clearPending)		// set after a sequence has been processed
			{
				clearPending = false;	// clear it
				sequence.Length = 0;	// and go on
			}

			// Part 1: skip the remaining characters of the current sequence

			if (state == State.SkipChars && skipCount > 0)
			{
				skipCount--;
				if (skipCount == 0)
					state = State.Text;
				return true;
			}

			if (state == State.WaitForChar)
			{
				if (ch == terminator)
					state = State.Text;
				return true;
			}

			// pass text onward while an alternate font is selected
			if (alternateFont && state == State.Text && ch != Esc)		// Esc = 27 = the starting char
				return false;


			// Part 2: now process this character
			
			// 1. Explicitly standalone characters
			switch (ch)
			{
				// ignore null characters
				case Nul:		// 0
					return true;

				case Can:		// 24
				case Sub:		// 26
					state = State.Text;
					return true;

				case Esc:		// 27 // ESC char
					// Inside DCS or OSC, ESC may begin the two-character ST, so it is not handled
					// as a new escape.
					if (state == State.DcsSequence || state == State.OscSequence) // DCS, OSC
						state = State.StringTerminator;
					else
						state = State.Escape;
					return true;
			}


			// 2. stateful processing
			switch (state)
			{
				// 1.0 regular text processing mode
				case State.Text:
					switch (ch)
					{
						// these characters are dropped
						case Enq:				// 5
						case So:				// SO
						case Si:				// SI
						case Ind:				// 132
						case Nel:				// 133
						case Ri:				// 141 Reverse index
						case Ss2:				// 142 SS2
						case Ss3:				// 143
							return true;

						case Csi:				// 155
							state = State.CsiSequence;
							return true;

						case Osc:				// 157
							state = State.OscSequence;
							return true;

						case Dcs:				// 144
							state = State.DcsSequence;
							return true;

						// BS is consumed and reported as a one-cell cursor-left move through the
						// same sequence buffer that CSI D uses.
						case Bs:				// 8
							sequence.Append('D');		// cursor left
							clearPending = true;
							return true;

						default:
							// let pass it
							return false;
					}

				// 2.0 when the escape character is received
				case State.Escape:
					return ProcessEscapeCharacter(ch);

				// 2.1 pending two chars escape sequence
				case State.Intermediate:
					// drop that
					state = State.Text;
					return true;

				// 2.2 pending CSI escape sequence
				case State.CsiSequence:
					sequence.Append(ch);
					// finish if the function identifier char appeared
					if (ch >= '@' && ch < 127)
					{
						if (ch == 'm') // look for font selection
						{
							// Parameters are split on ';' in the sequence without the final 'm'.
							string[] parameters =
								sequence.ToString(0, sequence.Length - 1).Split(';');
							for (int i = 0; i < parameters.Length; ++i)
							{
								if (parameters[i] == "10")
									alternateFont = false;
								if (parameters[i] == "11" || parameters[i] == "12")
									alternateFont = true;
							}
						}
						state = State.Text;
						clearPending = true;
						return true;
					}
					// the sequence still can be malformed
					if (ch < ' ' || ch >= 127)
					{
						state = State.Text;
						clearPending = true;
						return false;
					}
					return true;

				// 2.3 pending DCS escape sequence
				// 2.4 pending OSC escape sequence
				case State.OscSequence:
				case State.DcsSequence:
					switch (ch)
					{
						case Bel:		// 7
						case St:		// 156
							state = State.Text;
							return true;

						default:
							return true;
					}

				// 2.5 pending DCS / OSC closing sequence
				case State.StringTerminator:
					if (ch == '\\')		// ST = ESC + '\'
					{
						// regular termination
						state = State.Text;
						return true;
					}
					else  // unexpected ESC termination, pretend regular OSC and prepare for new escape sequence
					{
						// A char other than '\' after ESC ends the string and is read as the final
						// char of a new escape sequence.
						state = State.Escape;
						return ProcessEscapeCharacter(ch);
					}

				default:
					throw new TerminalException(TerminalExceptionStatus.ProcessingError,
						buqhy.hzwmp("Invalid decoder state ({0}).", 500));
			}
		}


		/// <summary>
		/// Process Escape character.
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		private bool ProcessEscapeCharacter(char ch)
		{
			// Pick sequences carry arguments, so the following chars are skipped by count or up to
			// a terminator.
			if (options.TerminalType == TerminalType.Pick)
			{
				switch (ch)
				{
					case Etx:		// wait for a null character
						terminator = Nul;
						state = State.WaitForChar;
						return true;

					case Eot:
					case Bs:
					case '*':		// one char follows
						skipCount = 1;
						state = State.SkipChars;
						return true;

					case '=':		// two chars - cursor position
						skipCount = 2;
						state = State.SkipChars;
						return true;
				}
			}
			else
			{
				if (options.eaaed) // VT52 mode
				{
					switch (ch) {
						case 'Y':		// cursor position, two chars
							skipCount = 2;
							state = State.SkipChars;
							return true;

						case 'b':
						case 'c':		// foreground/background attribute change - one char follows
							skipCount = 1;
							state = State.SkipChars;
							return true;

						default:
							// std 2 chars long vt52 sequences								
							state = State.Text;
							return true;
					}
				} else // regular ANSI
				{
					// treat two chars sequence
					if (ch >= ' ' && ch <= '/') // 32 .. 47
					{
						state = State.Intermediate;
						return true;
					}
				}
			}

			// treat "Fe" final characters
			switch (ch)
			{
				case CsiFe:			// CSI
					state = State.CsiSequence;
					return true;

				case OscFe:			// OSC
					state = State.OscSequence;
					return true;

				case DcsFe:			// DCS
					state = State.DcsSequence;
					return true;

				// ESC \ outside a string and any unknown final char end the sequence with nothing
				// more consumed.
				case StFe:
				default:
					// bad sequence
					state = State.Text;
					return true;
			}
		}

		//-----------------------------------------------------------------------------
		// Part of ANSI parser - Handles Wyse character specialties.
		// Parameters: ch = character to be processed
		// Returns: true if consumed, false if should be passed onward
		//-----------------------------------------------------------------------------
		private bool ProcessWyseCharacter(char ch)
		{
			// supress null characters completely
			if (ch == Nul) return true;

			switch (state)
			{
				// 1.0 regular text processing mode
				case State.Text:
					switch (ch)
					{
						case Enq:  // 5
						case Si:  // SI
						case So:  // SO
							return true;

						case Esc:	// 27 // ESC char
							state = State.Escape;
							return true;

						case Ind:	// 132
						case Nel:	// 133
						case Ri:	// 141 Reverse index
						case Ss2:	// 142 SS2
						case Ss3: // 143
							// drop that
							return true;

						default:
							return false;
					}

				// 2.0 when the escape character is received
				case State.Escape:
					switch (ch)
					{
						case Esc:	// 27
							return true;

						case '-':
						case 'C':
						case 'D':
							// These commands take three argument characters, all of which are
							// consumed.
							skipCount = 3;
							state = State.SkipChars;
							return true;

						case 'F':
							terminator = '\r';		// CR
							state = State.WaitForChar;
							return true;

						case '.':
						case 'G':
						case 'H':
						case '^':
						case '`':
						case 'c':
						case 'd':
						case 'e':
						case 'w':
						case 'x':
						case '~':
							skipCount = 1;
							state = State.SkipChars;
							return true;

						case '=':
						case 'A':
						case 'Z':
							skipCount = 2;
							state = State.SkipChars;
							return true;

						case 'a':
							terminator = 'C';		// next char is C
							state = State.WaitForChar;
							return true;

						case 'z':		// terminate sequence with DEL or CR
							terminators = WyseTerminators; state = State.WaitForAnyChar;
							return true;

						case '>':
						case '?':
						case '@':
						case 'B':
						case 'E':
						case '[':
						case '\\':
						case ']':
						case '_':
						case 'b':
						case 'y':
						default:
							// The next state after these commands comes from GetStateAfterEscape,
							// which throws NotSupportedException as written.
							state = GetStateAfterEscape(ch);
							return true;
					}

				// 3.0 skipping the following characters
				case State.SkipChars:
					// When the count reaches zero, GetStateAfterSkip is called, and as written it
					// throws.
					skipCount--;
					if (skipCount == 0)
						state = GetStateAfterSkip();
					return true;

				// 3.1 waiting for specific character to terminate
				case State.WaitForChar:
					if (terminator == ch)
						state = GetStateAfterTerminator(ch);
					return true;

				// 3.2 waiting for one of chars in a array to terminate
				case State.WaitForAnyChar:
					if (Array.IndexOf(terminators, ch) >= 0)
						state = GetStateAfterTerminator(ch);
					return true;

				default:
					throw new TerminalException(TerminalExceptionStatus.ProcessingError,
						buqhy.hzwmp("Invalid decoder state ({0}).", 501));
			}
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		private AnsiControlDecoder.State GetStateAfterSkip()
		{ throw new NotSupportedException(); }

		/// <summary>
		/// Not supported.
		/// </summary>
		private AnsiControlDecoder.State GetStateAfterTerminator(char ch)
		{ throw new NotSupportedException(); }

		/// <summary>
		/// Not supported.
		/// </summary>
		private AnsiControlDecoder.State GetStateAfterEscape(char ch)
		{ throw new NotSupportedException(); }
		#region Control Methods


		/// <summary>
		/// Handles the specified string.
		/// </summary>
		public string Process(string text)
		{
			// The output buffer is shared, so each call replaces the previous result, and decoder
			// state carries over between calls.
			output.Length = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (!ProcessCharacter(text[i]))
					output.Append(text[i]);
			}
			return output.ToString();
		}

		/// <summary>
		/// Handles the specified <see cref="StringBuilder"/>.
		/// </summary>
		public string Process(StringBuilder text)
		{
			output.Length = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (!ProcessCharacter(text[i]))
					output.Append(text[i]);
			}
			return output.ToString();
		}

		/// <summary>
		/// Handles the specified <see cref="StringBuilder"/> and returns a position
		/// where the history parsing has stopped.
		/// </summary>
		public int GetProcessedLength(StringBuilder text)
		{
			// Decoding stops at the first char that would be shown as text; chars before it have
			// already changed the decoder state.
			for (int i = 0; i < text.Length; i++)
			{
				if (!ProcessCharacter(text[i]))
					return i;
			}
			return text.Length;
		}
		
		/// <summary>
		/// Contains the characters terminating the Wyse sequence ESC "z".
		/// </summary>
		private static readonly char[] WyseTerminators = new char[2] { Del, Cr };

		#endregion

    }
}
