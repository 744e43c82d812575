/*
 * Removes terminal control and escape sequences from received text one character at a time. It
 * keeps its place inside a sequence between calls, so a sequence split across two chunks is still
 * recognized. Push picks the Wyse 60 state machine or the ANSI-style one from the options'
 * terminal type, and the ANSI path passes the character after ESC to TryDecodeSecondEscape, which
 * has VT102 and VT52 variants. FilterReceived and DetectInputFieldSeparator feed whole strings
 * through Push. After a CSI sequence or a backspace completes, its bytes stay in the parameter
 * buffer until the next Push, so the cursor and delete-cell properties must be read before more
 * characters are pushed.
 */
using System;
using System.Text;
using Rebex.TerminalEmulation;
using System.Globalization;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Decodes control and escape sequences in received data.
	/// </summary>
	internal partial class DecoderBase
	{
		/// <summary>
		/// C0 control characters, compared against each pushed character.
		/// </summary>
		private const char NUL = '\0';
		private const char ETX = '\u0003';
		private const char EOT = '\u0004';
		private const char ENQ = '\u0005';
		private const char ACK = '\u0006';
		private const char BEL = '\u0007';
		private const char BS = '\u0008';
		private const char HT = '\t';
		private const char LF = '\n';
		private const char VT = '\u000B';
		private const char FF = '\u000C';
		private const char CR = '\r';
		private const char SO = '\u000E';
		private const char SI = '\u000F';
		private const char XON = '\u0011';
		private const char XOFF = '\u0013';
		private const char CAN = '\u0018';
		private const char SUB = '\u001A';
		private const char ESC = '\u001B';
		private const char DEL = '\u007F';
		/// <summary>
		/// Each 8-bit C1 control is paired with the 7-bit character that means the same thing after
		/// ESC, for example CSI and ESC [.
		/// </summary>
		private const char CSI = '\u009B';
		private const char CSI_7BIT = '[';
		private const char OSC = '\u009D';
		private const char OSC_7BIT = ']';
		private const char SS2 = '\u008E';
		private const char SS2_7BIT = 'N';
		private const char SS3 = '\u008F';
		private const char SS3_7BIT = 'O';
		private const char IND = '\u0084';
		private const char IND_7BIT = 'D';
		private const char NEL = '\u0085';
		private const char NEL_7BIT = 'E';
		private const char HTS = '\u0088';
		private const char HTS_7BIT = 'H';
		private const char RI = '\u008D';
		private const char RI_7BIT = 'M';
		private const char DCS = '\u0090';
		private const char DCS_7BIT = 'P';
		private const char ST = '\u009C';
		private const char ST_7BIT = '\\';

		/// <summary>
		/// Either character ends a Wyse ESC z sequence in the ReadingToAnyChar state.
		/// </summary>
		private static readonly char[] fillTerminators = new char[] { DEL, CR };

		private TerminalOptions options;
		/// <summary>
		/// When set, the ANSI decoder in the Success state returns every character except ESC as
		/// text, including 8-bit C1 controls. SGR parameter 11 or 12 turns it on and 10 turns it
		/// off.
		/// </summary>
		private bool acceptGraphicsAsTextOnly;
		/// <summary>
		/// Set when a CSI sequence or backspace has just completed. The next PushAnsi clears it and
		/// empties parameter, so the completed sequence stays readable in between.
		/// </summary>
		private bool isTextOnly;
		private DecoderState state;
		/// <summary>
		/// Single terminator for ReadingToChar; terminatorChars holds the set used by
		/// ReadingToAnyChar.
		/// </summary>
		private char terminatorChar;
		private char[] terminatorChars;
		/// <summary>
		/// Argument bytes still to be discarded while in SkippingBytes.
		/// </summary>
		private int expectedBytes;
		/// <summary>
		/// CSI parameter bytes plus the final byte, or a lone 'D' after a backspace. The cursor and
		/// delete-cell properties look at its last character.
		/// </summary>
		private readonly StringBuilder parameter = new StringBuilder();
		/// <summary>
		/// Reused by both FilterReceived overloads to collect the characters that pass through as
		/// text.
		/// </summary>
		private readonly StringBuilder filteredDataBuilder = new StringBuilder();

		public DecoderBase(TerminalOptions options)
		{
			this.options = options;
		}

		/// <summary>
		/// Gets a value indicating whether decoder is waiting for the rest of sequence.
		/// </summary>
		public bool IsSuspended
		{
			// True in every state other than Success, including partway through a fixed-length
			// argument or an OSC or DCS string.
			get { return this.state != DecoderState.Success; }
		}

		/// <summary>
		/// Gets a value indicating whether <c>CursorUpwards</c> marker was decoded.
		/// </summary>
		public bool IsCursorUpwardsSequenceFound
		{
			get { return (this.parameter.Length > 0 && this.parameter[this.parameter.Length - 1] == 'A'); }
		}

		/// <summary>
		/// Gets the value of the <c>CursorUpwards</c> marker, or -1 if it was not decoded.
		/// </summary>
		public int CursorUpwardsParameter
		{
			get
			{
				if (this.parameter.Length == 0 || this.parameter[this.parameter.Length - 1] != 'A')
				{
					return -1;
				}
				// Returns at least 1; see GetNumberParameter for how the digits are extracted.
				return this.GetNumberParameter();
			}
		}

		/// <summary>
		/// Gets a value indicating whether <c>CursorForwards</c> marker was decoded.
		/// </summary>
		public bool IsCursorForwardsSequenceFound
		{
			get { return (this.parameter.Length > 0 && this.parameter[this.parameter.Length - 1] == 'C'); }
		}

		/// <summary>
		/// Gets the value of the <c>CursorForwards</c> marker, or -1 if it was not decoded.
		/// </summary>
		public int CursorForwardsParameter
		{
			get
			{
				if (this.parameter.Length == 0 || this.parameter[this.parameter.Length - 1] != 'C')
				{
					return -1;
				}
				return this.GetNumberParameter();
			}
		}

		/// <summary>
		/// Gets a value indicating whether <c>DeleteCell</c> marker was decoded.
		/// </summary>
		public bool IsDeleteCellSequenceFound
		{
			// Also true right after a backspace, which PushAnsi records as a lone 'D', giving a
			// count of 1.
			get { return (this.parameter.Length > 0 && this.parameter[this.parameter.Length - 1] == 'D'); }
		}

		/// <summary>
		/// Gets the value of the <c>DeleteCell</c> marker, or -1 if it was not decoded.
		/// </summary>
		public int DeleteCellParameter
		{
			get
			{
				if (this.parameter.Length == 0 || this.parameter[this.parameter.Length - 1] != 'D')
				{
					return -1;
				}
				return this.GetNumberParameter();
			}
		}

		/// <summary>
		/// Extracts the count that sits between an optional leading non-digit and the final byte. A
		/// missing, zero or unparseable count is treated as 1.
		/// </summary>
		private int GetNumberParameter()
		{
			// A final byte on its own, such as the 'D' from a backspace or a bare CSI A, gives 1.
			if (this.parameter.Length == 1)
			{
				return 1;
			}

			int startIndex = 0;
			// endIndex starts as the length without the final byte and is then used as the
			// substring length.
			int endIndex = this.parameter.Length - 1;
			// Drops one non-digit just before the final byte; for "5;A" endIndex goes from 2 to 1.
			if (this.parameter[endIndex - 1] < '0' || this.parameter[endIndex - 1] > '9')
			{
				endIndex--;
			}

			// Skips one leading non-digit; for "?12A" startIndex becomes 1 and the length 2, so
			// "12" is read.
			if (endIndex > 0 && (this.parameter[0] < '0' || this.parameter[0] > '9'))
			{
				startIndex = 1;
				endIndex--;
			}

			try
			{
				int value = int.Parse(this.parameter.ToString(startIndex, endIndex), CultureInfo.InvariantCulture);
				// Zero or negative counts are raised to 1, so "0C" yields 1.
				return (value < 1 ? 1 : value);
			}
			catch (FormatException)
			{
				// Text that is not a single number, such as "1;2" from "1;2A", yields 1.
				return 1;
			}
		}

		/// <summary>
		/// Resets decoding.
		/// </summary>
		public void Reset()
		{
			// Clears only the sequence state and buffer; acceptGraphicsAsTextOnly and isTextOnly
			// keep their values.
			this.state = DecoderState.Success;
			this.parameter.Length = 0;
		}

		/// <summary>
		/// Decodes the character.
		/// </summary>
		/// <param name="value">
		/// The character to decode.
		/// </param>
		/// <returns>
		/// <c>True</c> if the character was consumed by the decoder;
		/// <c>False</c> if it is plain text.
		/// </returns>
		public bool Push(char value)
		{
			// Wyse 60 uses its own state machine; every other terminal type goes through the ANSI
			// path.
			if (this.options.TerminalType == TerminalType.Wyse60)
				return this.PushWyse(value);
			else
				return this.PushAnsi(value);
		}

		private bool PushAnsi(char value)
		{
			// The previous sequence's parameter is cleared only here, one character after it
			// completed, so callers can inspect it after the Push that finished it.
			if (this.isTextOnly)
			{
				this.isTextOnly = false;
				this.parameter.Length = 0;
			}
			// The bytes of a fixed-length argument are consumed without inspection. When the count
			// reaches zero the sequence is complete and the state returns to Success.
			if (this.state == DecoderState.SkippingBytes && this.expectedBytes > 0)
			{
				this.expectedBytes--;
				if (this.expectedBytes == 0) this.state = DecoderState.Success;
				return true;
			}
			// In this mode only ESC can start a sequence from Success, so C1 bytes such as CSI are
			// returned as text.
			if (this.acceptGraphicsAsTextOnly)
			{
				if (this.state == DecoderState.Success && value != ESC)
				{
					return false;
				}
			}

			switch (value)
			{
				// NUL, CAN, SUB and ESC are handled before the state switch, so they act the same
				// inside any sequence, except that NUL ends a read up to NUL. CAN and SUB abort the
				// current sequence.
				case NUL:
					if (this.state == DecoderState.ReadingToChar && this.terminatorChar == NUL)
						this.state = DecoderState.Success;
					return true;
				case CAN:
				case SUB:
					this.state = DecoderState.Success;
					return true;
				case ESC:
					// Inside an OSC or DCS string, ESC may begin the 7-bit terminator ESC \, so it
					// goes to StringEscape rather than Escape.
					if (this.state == DecoderState.ReadingDeviceControlString || this.state == DecoderState.ReadingString)
					{
						this.state = DecoderState.StringEscape;
					}
					else
					{
						this.state = DecoderState.Escape;
					}
					return true;
			}

			switch (this.state)
			{
				case DecoderState.Success:
					switch (value)
					{
						// These controls are swallowed without changing state.
						case ENQ:
						case SO:
						case SI:
						case IND:
						case NEL:
						case RI:
						case SS2:
						case SS3:
							return true;
						// Backspace is consumed and recorded as a delete-cell marker with count 1,
						// so it is not returned as text.
						case BS:
							this.parameter.Append('D');
							this.isTextOnly = true;
							return true;
						case CSI:
							this.state = DecoderState.ParameterBytes;
							return true;
						case OSC:
							this.state = DecoderState.ReadingString;
							return true;
						case DCS:
							this.state = DecoderState.ReadingDeviceControlString;
							return true;
					}
					return false;
				case DecoderState.Escape:
					return this.TryDecodeSecondEscape(value);
				case DecoderState.Intermediate:
					this.state = DecoderState.Success;
					return true;
				case DecoderState.ReadingToChar:
					return true;
				case DecoderState.ParameterBytes:
					this.parameter.Append(value);
					// A final byte in '@'..'~' ends the sequence and stays as the last character
					// of parameter.
					if (value >= '@' && value < DEL)
					{
						if (value == 'm')
						{
							// Splits the parameters without the final byte. For "0;11m" the args
							// are "0" and "11", which turns acceptGraphicsAsTextOnly on.
							string[] args = this.parameter.ToString(0, this.parameter.Length - 1).Split(new char[] { ';' });
							for (int i = 0; i < args.Length; i++)
							{
								// Later arguments win, so "10;11m" leaves the mode on and "11;10m"
								// leaves it off.
								if (args[i] == "10") this.acceptGraphicsAsTextOnly = false;
								if (args[i] == "11" || args[i] == "12")
									this.acceptGraphicsAsTextOnly = true;
							}
						}
						this.state = DecoderState.Success;
						this.isTextOnly = true;
						return true;
					}
					// A control character, or a byte at DEL or above, aborts the sequence and is
					// returned as text. The aborted bytes stay in parameter until the next Push.
					if (value < ' ' || value >= DEL)
					{
						this.state = DecoderState.Success;
						this.isTextOnly = true;
						return false;
					}
					// Parameter and intermediate bytes in ' '..'?' keep the sequence open.
					return true;
				case DecoderState.ReadingString:
				case DecoderState.ReadingDeviceControlString:
					switch (value)
					{
						// BEL or the 8-bit ST ends an OSC or DCS string; every other character,
						// including the payload, is consumed.
						case BEL:
						case ST:
							this.state = DecoderState.Success;
							return true;
					}
					return true;
				case DecoderState.StringEscape:
					if (value == ST_7BIT)
					{
						this.state = DecoderState.Success;
						return true;
					}
					// Any other character after ESC abandons the string and is decoded as the
					// second character of a new escape sequence.
					this.state = DecoderState.Escape;
					return this.TryDecodeSecondEscape(value);
				default:
					throw new TerminalException(TerminalExceptionStatus.InternalError, String.Format(CultureInfo.InvariantCulture, "Invalid decoder state ({0}).", 500));
			}
		}

		private bool TryDecodeSecondEscape(char value)
		{
			TerminalType type = this.options.TerminalType;
			// VT102 sequences that take fixed-length arguments. Characters not listed here fall
			// through to the shared 7-bit switch below, with no intermediate-byte handling.
			if (type == TerminalType.VT102)
			{
				switch (value)
				{
					case ETX:
						this.terminatorChar = NUL;
						// Reading ends at NUL, which PushAnsi handles before it checks the
						// state.
						this.state = DecoderState.ReadingToChar;
						return true;
					case EOT:
					case BS:
					case '*':
						// Discards one following byte as the argument; '=' below discards two.
						this.expectedBytes = 1;
						this.state = DecoderState.SkippingBytes;
						return true;
					case '=':
						this.expectedBytes = 2;
						this.state = DecoderState.SkippingBytes;
						return true;
				}
			}
			else
			{
				// In VT52 mode every second character ends the escape except 'Y', which takes two
				// argument bytes, and 'b' or 'c', which take one. CSI, OSC and DCS introducers are
				// not recognized here.
				if (this.options.IsVT52Mode)
				{
					switch (value)
					{
						case 'Y':
							this.expectedBytes = 2;
							this.state = DecoderState.SkippingBytes;
							return true;
						case 'b':
						case 'c':
							this.expectedBytes = 1;
							this.state = DecoderState.SkippingBytes;
							return true;
						default:
							this.state = DecoderState.Success;
							return true;
					}
				}
				// An intermediate byte in ' '..'/' means the next character, whatever it is, ends
				// the sequence.
				if (value >= ' ' && value <= '/')
				{
					this.state = DecoderState.Intermediate;
					return true;
				}
			}

			// ESC [, ESC ] and ESC P continue as CSI, OSC and DCS; any other character completes a
			// two-character escape.
			switch (value)
			{
				case CSI_7BIT:
					this.state = DecoderState.ParameterBytes;
					break;
				case OSC_7BIT:
					this.state = DecoderState.ReadingString;
					break;
				case DCS_7BIT:
					this.state = DecoderState.ReadingDeviceControlString;
					break;
				default:
					this.state = DecoderState.Success;
					break;
			}
			return true;
		}

		/// <summary>
		/// Wyse 60 decoding always swallows NUL. Unlike PushAnsi, CAN and SUB do not abort a
		/// sequence here.
		/// </summary>
		private bool PushWyse(char value)
		{
			if (value == NUL)
				return true;

			switch (this.state)
			{
				case DecoderState.Success:
					switch (value)
					{
						case ENQ:
						case SO:
						case SI:
						case IND:
						case NEL:
						case RI:
						case SS2:
						case SS3:
							return true;
						case ESC:
							this.state = DecoderState.Escape;
							return true;
					}
					return false;
				case DecoderState.Escape:
					switch (value)
					{
						// A repeated ESC keeps the decoder in Escape.
						case ESC:
							return true;
						case '-':
						case 'C':
						case 'D':
							// For ESC - the next three bytes are consumed, and
							// CompleteSkippedBytes then picks the next state.
							this.expectedBytes = 3;
							this.state = DecoderState.SkippingBytes;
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
							this.expectedBytes = 1;
							this.state = DecoderState.SkippingBytes;
							return true;
						case '=':
						case 'A':
						case 'Z':
							this.expectedBytes = 2;
							this.state = DecoderState.SkippingBytes;
							return true;
						// ESC F is consumed up to and including CR, ESC a up to 'C', and ESC z up
						// to DEL or CR.
						case 'F':
							this.terminatorChar = CR;
							this.state = DecoderState.ReadingToChar;
							return true;
						case 'a':
							this.terminatorChar = 'C';
							this.state = DecoderState.ReadingToChar;
							return true;
						case 'z':
							this.terminatorChars = fillTerminators;
							this.state = DecoderState.ReadingToAnyChar;
							return true;
					}
					// Any other command character goes to DecodeWyseSequence, and the state it
					// returns becomes the current state.
					this.state = this.DecodeWyseSequence(value);
					return true;
				case DecoderState.SkippingBytes:
					// After the last argument byte, CompleteSkippedBytes chooses the next state
					// instead of going straight to Success.
					this.expectedBytes--;
					if (this.expectedBytes == 0) this.state = this.CompleteSkippedBytes();
					return true;
				case DecoderState.ReadingToChar:
					// The terminator is consumed as well and passed to CompleteTerminatedSequence.
					if (this.terminatorChar == value) this.state = this.CompleteTerminatedSequence(value);
					return true;
				case DecoderState.ReadingToAnyChar:
					if (Array.IndexOf<char>(this.terminatorChars, value) >= 0)
						this.state = this.CompleteTerminatedSequence(value);
					return true;
				default:
					throw new TerminalException(TerminalExceptionStatus.InternalError, String.Format(CultureInfo.InvariantCulture, "Invalid decoder state ({0}).", 501));
			}
		}

		public string FilterReceived(string text)
		{
			// Decoder state carries over between calls, so a sequence split across two chunks is
			// removed from both. Only characters for which Push returns false are kept.
			this.filteredDataBuilder.Length = 0;
			int scanPosition = 0;
			while (scanPosition < text.Length)
			{
				if (!this.Push(text[scanPosition]))
					this.filteredDataBuilder.Append(text[scanPosition]);
				scanPosition++;
			}
			return this.filteredDataBuilder.ToString();
		}

		/// <summary>
		/// Same as the string overload, but reads the characters from a StringBuilder.
		/// </summary>
		public string FilterReceived(StringBuilder text)
		{
			this.filteredDataBuilder.Length = 0;
			int scanPosition = 0;
			while (scanPosition < text.Length)
			{
				if (!this.Push(text[scanPosition]))
					this.filteredDataBuilder.Append(text[scanPosition]);
				scanPosition++;
			}
			return this.filteredDataBuilder.ToString();
		}

		/// <summary>
		/// Pushes characters until the decoder consumes one and returns that index, or text.Length
		/// if none is consumed. For "ab" followed by ESC it returns 2. Later characters are not
		/// pushed, so the decoder is left inside that sequence.
		/// </summary>
		public int DetectInputFieldSeparator(StringBuilder text)
		{
			int charPos = 0;
			while (charPos < text.Length)
			{
				if (this.Push(text[charPos]))
					return charPos;
				charPos++;
			}
			return text.Length;
		}

		/// <summary>
		/// Success means no sequence is in progress; IsSuspended reports every other state.
		/// </summary>
		private enum DecoderState
		{
			Success = 0,
			Escape = 1,
			Intermediate = 2,
			ParameterBytes = 3,
			ReadingString = 4,
			ReadingDeviceControlString = 6,
			StringEscape = 7,
			ReadingToChar = 10,
			ReadingToAnyChar = 11,
			SkippingBytes = 12,
		}
	}
}
