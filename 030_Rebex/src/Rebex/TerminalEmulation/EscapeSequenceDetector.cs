/*
 * Classifies a terminal character stream one character at a time, returning true for characters
 * that belong to control or escape sequences and false for displayable data. The state lives in
 * fields and persists between calls, so a sequence split across two strings or buffers is still
 * recognized; the strip and length helpers and the cursor-move properties all share that state.
 * ANSI-style input tracks ESC, CSI, OSC, DCS and string terminators, with Pick and VT52 variants
 * applied after ESC, while Wyse60 uses a separate table. The text of the last CSI sequence is kept
 * so callers can read cursor movement counts right after it ends.
 */
using System;
using System.Linq;
using System.Text;
using Rebex.TerminalEmulation;
using System.Globalization;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Helper class that detects and processes escape sequences.
    /// </summary>
    internal class EscapeSequenceDetector
    {
        private const char NUL_CHAR = '\0';
        private const char ETX_CHAR = '\x03';
        private const char EOT_CHAR = '\x04';
        private const char ENQ_CHAR = '\x05';
        private const char ACK_CHAR = '\x06';
        private const char BEL_CHAR = '\x07';
        private const char BS_CHAR  = '\x08';
        private const char HT_CHAR  = '\x09';
        private const char LF_CHAR  = '\x0A';
        private const char VT_CHAR  = '\x0B';
        private const char FF_CHAR  = '\x0C';
        private const char CR_CHAR  = '\x0D';
        private const char SO_CHAR  = '\x0E';
        private const char SI_CHAR  = '\x0F';
        private const char DC1_CHAR = '\x11';
        private const char DC3_CHAR = '\x13';
        private const char CAN_CHAR = '\x18';
        private const char SUB_CHAR = '\x1A';
        private const char ESC_CHAR = '\x1B';
        private const char DEL_CHAR = '\x7F';

        /* C1 codes in 7-bit equivalent sequences */
        private const char CSI_CHAR   = '\x9B';
        private const char CSI_CHAR2  = '[';

        private const char OSC_CHAR   = '\x9D';
        private const char OSC_CHAR2  = ']';

        private const char SS2_CHAR   = '\x8E';
        private const char SS2_CHAR2  = 'N';

        private const char SS3_CHAR   = '\x8F';
        private const char SS3_CHAR2  = 'O';

        private const char IND_CHAR   = '\x84';
        private const char IND_CHAR2  = 'D';

        private const char NEL_CHAR   = '\x85';
        private const char NEL_CHAR2  = 'E';

        private const char HTS_CHAR   = '\x88';
        private const char HTS_CHAR2  = 'H';

        private const char RI_CHAR    = '\x8D';
        private const char RI_CHAR2   = 'M';

        private const char DCS_CHAR   = '\x90';
        private const char DCS_CHAR2  = 'P';

        private const char ST_CHAR    = '\x9C';
        private const char ST_CHAR2   = '\\';
        
        /// <summary>
        /// Terminators for the Wyse60 ESC z sequence, which is swallowed until a DEL or CR arrives.
        /// </summary>
        private static readonly char[] CHARACTERS_DEL_CR = new char[] { DEL_CHAR, '\r' };

        /// <summary>
        /// Read on every character, so changing TerminalType or UseVt52Mode takes effect from the
        /// next character onward.
        /// </summary>
        private TerminalOptions _options;
        /// <summary>
        /// Holds the characters after a CSI introducer up to and including the final byte (for
        /// example "12A"), or a lone 'D' after a backspace; the cursor-move properties parse it.
        /// </summary>
        private readonly StringBuilder _lastCsiSequence = new StringBuilder();
        /// <summary>
        /// Scratch buffer reused by both StripEscapeSequences overloads; each call empties it
        /// first, so calls on one instance must not overlap.
        /// </summary>
        private readonly StringBuilder _builder = new StringBuilder();

        /// <summary>
        /// Set by an SGR parameter 11 or 12 and cleared by 10; while set, every character in the
        /// data state except ESC is reported as data, including NUL, CAN and C1 codes.
        /// </summary>
        private bool _displayControlCodes;
        /// <summary>
        /// Deferred clear: once a CSI sequence or backspace completes, the recorded text stays
        /// readable until the next character is classified, which empties it first.
        /// </summary>
        private bool _clearCachedData;

        /// <summary>
        /// Starts as Data, the enum's zero value.
        /// </summary>
        private EscapeState _state;
        /// <summary>
        /// Terminator that ends the AwaitingChar state; the AwaitingChar check runs before the
        /// general NUL rule, so a NUL terminator is still matched.
        /// </summary>
        private char _awaitingChar;
        private char[] _awaitingChars;
        /// <summary>
        /// Number of argument characters still to be swallowed in the AwaitingNChars state,
        /// whatever their value.
        /// </summary>
        private int _awaitingNChars;

        /// <summary>
        /// Initializes a new instance of the <see cref="EscapeSequenceDetector"/> class.
        /// </summary>
        /// <param name="options">The options.</param>
        public EscapeSequenceDetector(TerminalOptions options)
        {
            this._options = options;
        }

        /// <summary>
        /// True in every state other than Data, including while waiting for the argument characters
        /// of a Pick, VT52 or Wyse60 sequence.
        /// </summary>
        public bool IsInEscapeSequence
        {
            get { return _state != EscapeState.Data; }
        }

        public bool IsCursorMoveUp
        {
            get
            {
                // 'A', 'C' and 'D' are the final bytes of the ANSI cursor up, forward and back
                // sequences; only the last recorded character is checked.
                return _lastCsiSequence.Length > 0 && _lastCsiSequence[_lastCsiSequence.Length - 1] == 'A';
            }
        }

        public int CursorMoveUp
        {
            get
            {
                // Returns -1 when the last sequence was not a cursor-up, which cannot be confused
                // with a real count since GetCachedData never returns less than 1.
                if (_lastCsiSequence.Length == 0 || _lastCsiSequence[_lastCsiSequence.Length - 1] != 'A')
                    return -1;

                return GetCachedData();
            }
        }

        public bool IsCursorMoveForward
        {
            get
            {
                return _lastCsiSequence.Length > 0 && _lastCsiSequence[_lastCsiSequence.Length - 1] == 'C';
            }
        }

        public int CursorMoveForward
        {
            get
            {
                if (_lastCsiSequence.Length == 0 || _lastCsiSequence[_lastCsiSequence.Length - 1] != 'C')
                    return -1;

                return GetCachedData();
            }
        }

        public bool IsCursorMoveBack
        {
            get
            {
                return _lastCsiSequence.Length > 0 && _lastCsiSequence[_lastCsiSequence.Length - 1] == 'D';
            }
        }

        public int CursorMoveBack
        {
            get
            {
                // A backspace in the data state records a bare 'D', so right after one this
                // returns 1.
                if (_lastCsiSequence.Length == 0 || _lastCsiSequence[_lastCsiSequence.Length - 1] != 'D')
                    return -1;

                return GetCachedData();
            }
        }

        /// <summary>
        /// Gets the cached data.
        /// </summary>
        /// <returns></returns>
        private int GetCachedData()
        {
            // Extracts the numeric parameter of the recorded sequence, defaulting to 1; a sequence
            // holding only the final byte, such as "A", has no parameter.
            if (_lastCsiSequence.Length == 1)
                return 1;
            
            int fromIndex = 0;
            // toIndex starts as the count of characters before the final byte and is later passed
            // to ToString as a length, not as an end index.
            int toIndex = _lastCsiSequence.Length - 1;
            // Drops one trailing non-digit before the final byte, e.g. for "5$A" toIndex 2 becomes
            // 1, leaving "5".
            if (_lastCsiSequence[toIndex - 1] < '0' || _lastCsiSequence[toIndex - 1] > '9')
                toIndex--;
            
            // Skips one leading non-digit such as '?': for "?5A" fromIndex becomes 1 and the
            // length 1, so "5" is parsed.
            if (toIndex > 0 && (_lastCsiSequence[0] < '0' || _lastCsiSequence[0] > '9'))
            {
                fromIndex = 1;
                toIndex--;
            }

            try 
            {
                int NumberFromSequence = int.Parse(_lastCsiSequence.ToString(fromIndex, toIndex), CultureInfo.InvariantCulture);
                // A parameter of 0 counts as 1, so "0A" moves one row just like "A".
                return NumberFromSequence < 1 ? 1 : NumberFromSequence;
            }
            catch (FormatException)
            {
                // Text that is not a plain integer falls back to 1: "5;3A" tries to parse "5;3"
                // and fails, and "?A" leaves an empty string, which fails too.
                return 1;
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // Returns to the data state and drops the recorded CSI text; the display-control-codes
            // mode set by SGR 10, 11 or 12 survives a reset.
            _state = EscapeState.Data;
            _lastCsiSequence.Length = 0;
        }

        /// <summary>
        /// Determines whether the specified character is part of escape sequence.
        /// </summary>
        /// <param name="c">The character.</param>
        /// <returns>
        /// 	<c>true</c> if the character is part of escape sequence; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEscapeSequence(char c)
        {
            // Pick and every other non-Wyse60 type go through the ANSI table; Pick and VT52
            // differences only apply to the character after an ESC.
            switch (_options.TerminalType)
            {
                case TerminalType.Wyse60:
                    return IsEscapeSequenceWyse60(c);
                default:
                    return IsEscapeSequenceAnsi(c);
            }
        }

        private bool IsEscapeSequenceAnsi(char c)
        {
            // Empties the text of a sequence that ended on the previous character, which could be
            // read only between those two calls.
            if (_clearCachedData)
            {
                _clearCachedData = false;
                _lastCsiSequence.Length = 0;
            }

            // Swallows the fixed number of argument characters of a Pick or VT52 sequence whatever
            // their value, e.g. VT52 ESC Y takes the next two characters, then returns to data.
            if (_state == EscapeState.AwaitingNChars && _awaitingNChars > 0)
            {
                _awaitingNChars--;
                if (_awaitingNChars == 0)
                    _state = EscapeState.Data;
                return true;
            }

            // Characters are swallowed until the expected terminator arrives, which may be a NUL.
            if (_state == EscapeState.AwaitingChar)
            {
                if (c == _awaitingChar)
                    _state = EscapeState.Data;
                return true;
            }

            // In this mode plain control characters pass through as data so they can be shown;
            // only ESC still starts a sequence.
            if (_displayControlCodes && _state == EscapeState.Data && c != ESC_CHAR)
                return false;

            switch (c)
            {
                case NUL_CHAR:
                    /* ignore NUL in all contexts */
                    return true;
                case CAN_CHAR:
                case SUB_CHAR:
                    /* breaks sequence in any case */
                    _state = EscapeState.Data;
                    return true;
                case ESC_CHAR:
                    // Inside an OSC or DCS string an ESC may begin the two-character terminator
                    // ESC \, so it moves to ST_Finish rather than starting a new sequence.
                    if (_state == EscapeState.DCS || _state == EscapeState.OSC)
                        _state = EscapeState.ST_Finish;
                    else
                        _state = EscapeState.EscapeSeen;
                    return true;
                default:
                    switch (_state)
                    {
                        /* default state */
                        case EscapeState.Data:
                            // Single-character controls, including their 8-bit C1 forms, are
                            // consumed here without leaving the data state.
                            switch (c)
                            {
                                /* control characters handled always, do not switch state*/
                                case ENQ_CHAR: // Enquire
                                case SO_CHAR:  // Locking Shift 1
                                case SI_CHAR:  // Locking Shift 0
                                case IND_CHAR: // Index
                                case NEL_CHAR: // Next line
                                case RI_CHAR:  // Reverse index
                                case SS2_CHAR: // Single shift 2
                                case SS3_CHAR: // Single shift 3
                                    return true;
                                /* switch states */
                                case CSI_CHAR:
                                    // The 8-bit CSI, OSC and DCS introducers enter their states
                                    // directly, the same as ESC [, ESC ] and ESC P.
                                    _state = EscapeState.CSI;
                                    return true;
                                case OSC_CHAR:
                                    _state = EscapeState.OSC;
                                    return true;
                                case DCS_CHAR:
                                    _state = EscapeState.DCS;
                                    return true;
                                case BS_CHAR:
                                    // A backspace is recorded as a one-column cursor-back so
                                    // IsCursorMoveBack and CursorMoveBack report it; the flag
                                    // empties it on the next character.
                                    _lastCsiSequence.Append('D');
                                    _clearCachedData = true;
                                    return true;
                                default:
                                    return false;
                            }
                        /* previous character was an escape (\x1b) */
                        case EscapeState.EscapeSeen:
                            return IsEscapeSequence_EscapeSeen(c);
                        /* ESC was followed by 0x20-0x2F - the next byte ends the sequence */
                        case EscapeState.OtherIntroducer:
                            _state = EscapeState.Data;
                            return true;
                        case EscapeState.CSI:
                            // Every CSI character, parameters and final byte alike, is recorded
                            // for the cursor-move properties.
                            _lastCsiSequence.Append(c);
                            
                            if (c >= 0x40 && c < 0x7f) // final byte in 0x40-0x7E
                            {
                                // SGR parameters are scanned left to right, so the last of 10, 11
                                // or 12 wins: "1;11m" yields "1;11", split into "1" and "11",
                                // which turns the mode on.
                                if (c == 'm')
                                {
                                    // The final 'm' is left out, so a 10, 11 or 12 in the last
                                    // position (for example "10m") also matches.
                                    string[] seqList =
                                        _lastCsiSequence.ToString(0, _lastCsiSequence.Length - 1)
                                            .Split(';');
                                    for (int i = 0; i < seqList.Length; i++)
                                    {
                                        if (seqList[i] == "10")
                                            _displayControlCodes = false;

                                        if (seqList[i] == "11" || seqList[i] == "12")
                                            _displayControlCodes = true;
                                    }
                                }
                                // Any final byte ends the sequence; its recorded text stays
                                // readable until the next character arrives.
                                _state = EscapeState.Data;
                                _clearCachedData = true;
                                return true;
                            }
                            else if (c >= 0x20 && c < 0x7f) { // parameter and intermediate bytes in 0x20-0x3F
                                /* accumulate in the current sequence and continue */
                                return true;
                            } else // unknown characters (0x00-0x1F or 0x7F-0xFF)
                            {
                                /* error - unknown chars */
                                _state = EscapeState.Data;
                                _clearCachedData = true;
                                // The offending character is returned as data and the partial
                                // sequence is abandoned.
                                return false;
                            }
                        case EscapeState.OSC:
                        case EscapeState.DCS:
                            // OSC and DCS bodies are swallowed; BEL or the 8-bit ST ends them,
                            // while ESC \ is handled through ST_Finish.
                            if (c == BEL_CHAR || c == ST_CHAR)
                            {
                                _state = EscapeState.Data;
                                return true;
                            }
                            return true;
                        case EscapeState.ST_Finish:
                            // ESC \ completes the string; any other character means the ESC began
                            // a new sequence, so the string is dropped and c is classified as the
                            // character following that ESC.
                            if (c == ST_CHAR2)
                            {
                                _state = EscapeState.Data;
                                return true;
                            }
                            _state = EscapeState.EscapeSeen;
                            return IsEscapeSequence_EscapeSeen(c);
                        // Code 500 identifies this table's error, the Wyse60 table uses 501;
                        // AwaitingChars has no case here, so it also lands in this branch.
                        default: throw new TerminalException(TerminalExceptionStatus.ProcessingError, 
                            string.Format(CultureInfo.InvariantCulture, TerminalStrings.InvalidDecoderState, 500));
                            /* the value of 'state' is outside of EscapeState enum -> programming error */
                    }
            }
        }

        /// <summary>
        /// Resolves the character right after an ESC for the ANSI table; every path returns true,
        /// because that character always belongs to the sequence.
        /// </summary>
        private bool IsEscapeSequence_EscapeSeen(char c)
        {
            /* some special cases first */
            if (_options.TerminalType == TerminalType.Pick)
            {
                /* Pick terminal sequences */
                switch (c)
                {
                    /* from VT PDF manual, section Pick(R) Control Characters */
                    case ETX_CHAR:
                        // Pick ESC ETX swallows everything up to and including the next NUL.
                        _awaitingChar = NUL_CHAR;
                        _state = EscapeState.AwaitingChar;
                        return true;
                    case EOT_CHAR:
                    case BS_CHAR:
                    case '*':
                        // Pick ESC EOT, ESC BS and ESC * take one argument character; ESC = takes
                        // two.
                        _awaitingNChars = 1;
                        _state = EscapeState.AwaitingNChars;
                        return true;
                    case '=':
                        _awaitingNChars = 2;
                        _state = EscapeState.AwaitingNChars;
                        return true;
                    default:
                        break;
                }
            }
            else if (_options.UseVt52Mode)
            {
                switch (c)
                {
                    // VT52 ESC Y is followed by a row and a column character, so two are
                    // swallowed.
                    case 'Y':
                        _awaitingNChars = 2;
                        _state = EscapeState.AwaitingNChars;
                        return true;
                    case 'b': // set foreground color
                    case 'c': // set background color
                        _awaitingNChars = 1;
                        _state = EscapeState.AwaitingNChars;
                        return true;
                    default:
                        // Every other VT52 ESC pair is complete at two characters; VT52 has no
                        // CSI, so ESC [ ends here too.
                        _state = EscapeState.Data;
                        return true;
                }
            }

            /* now some generic cases */

            /* being here means the last seen character was an ESC (x1b)
             * the next byte may be one of:
             * 
             * <param_as_binary> = 0x20-0x2F zero or more bytes
             * <command_binary> = 0x30-0x7E final byte, usually present
             * <nothing> = none
             */
            else if (c >= ' ' && c <= '/') // first char in 0x20-0x2F
            {
                /* we've got a 'ESC<param_as_binary' combination */
                _state = EscapeState.OtherIntroducer;
                // The OtherIntroducer state then swallows exactly one more character and returns
                // to data, as in ESC ( B.
                return true;
            }
            // Pick input reaches this switch directly, because the 0x20-0x2F test is chained by
            // else-if to the Pick block; for Pick such a byte ends the sequence at once.
            switch (c)
            {
                case CSI_CHAR2:
                    _state = EscapeState.CSI;
                    return true;
                case OSC_CHAR2:
                    _state = EscapeState.OSC;
                    return true;
                case DCS_CHAR2:
                    _state = EscapeState.DCS;
                    return true;
                default:
                    /* we've got whole escape sequence */
                    _state = EscapeState.Data;
                    return true;
            }
        }

        /// <summary>
        /// Wyse60 table: NUL is ignored in every state, there is no CAN or SUB cancellation and no
        /// display-control-codes check, and the argument length depends on the command letter after
        /// ESC.
        /// </summary>
        private bool IsEscapeSequenceWyse60(char c)
        {
            if (c == '\0') // ignore NULL characters in all contexts
                return true;

            switch (_state)
            {
                /* default state */
                case EscapeState.Data:
                    switch (c)
                    {
                        case '\x1b': // escape sequence
                            _state = EscapeState.EscapeSeen;
                            return true;
                        case '\x05': // Enquire
                        case '\x0e': // Locking Shift 1
                        case '\x0f': // Locking Shift 0
                        case '\x84': // Index
                        case '\x85': // Next line
                        case '\x8d': // Reverse index
                        case '\x8e': // Single shift 2
                        case '\x8f': // Single shift 3
                            return true;
                        default:
                            return false;
                    }
                /* previous character was an escape (\x1b) */
                case EscapeState.EscapeSeen:
                    switch (c)
                    {
                        // ESC ESC keeps waiting for the command letter.
                        case '\x1b':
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
                            // Commands in this group take one argument character; the next two
                            // groups take two and three.
                            _awaitingNChars = 1;
                            _state = EscapeState.AwaitingNChars;
                            return true;
                        case '=':
                        case 'A':
                        case 'Z':
                            _awaitingNChars = 2;
                            _state = EscapeState.AwaitingNChars;
                            return true;
                        case '-':
                        case 'C':
                        case 'D':
                            _awaitingNChars = 3;
                            _state = EscapeState.AwaitingNChars;
                            return true;
                        case 'a':
                            _awaitingChar = '\x43'; // 'C'
                            _state = EscapeState.AwaitingChar;
                            return true;
                        case 'F':
                            _awaitingChar = '\x0d'; // CR
                            _state = EscapeState.AwaitingChar;
                            return true;
                        case 'z':
                            _awaitingChars = CHARACTERS_DEL_CR;
                            _state = EscapeState.AwaitingChars;
                            return true;
                        default:
                            _state = InterpretSequenceSingleWyse60(c);
                            return true;
                    }
                /* ESC<default> was followed by exactly N characters */
                case EscapeState.AwaitingNChars:
                    // Argument characters are consumed whatever their value; the sequence is
                    // handed on once the count reaches zero.
                    _awaitingNChars--;
                    if (_awaitingNChars == 0)
                        _state = InterpretSequenceWyse60();
                    return true;
                /* ESC<default> was followed by character 'c' */
                case EscapeState.AwaitingChar:
                    if (_awaitingChar == c)
                        _state = InterpretSequenceWyse60(c);
                    return true;
                /* ESC<default> was followed by character 'c1' or 'c2' ... */
                case EscapeState.AwaitingChars:
                    // Characters are swallowed until one from the terminator set arrives.
                    if (Array.IndexOf(_awaitingChars, c) >= 0)
                        _state = InterpretSequenceWyse60(c);
                    return true;
                // 501 tells this table's invalid-state error apart from the ANSI table's 500.
                default:
                    /* the value of 'state' is outside of EscapeState enum -> programming error */
                    throw new TerminalException(TerminalExceptionStatus.ProcessingError, 
                        string.Format(CultureInfo.InvariantCulture, TerminalStrings.InvalidDecoderState, 501));
            }
        }

        private EscapeState InterpretSequenceWyse60()
        {
            throw new NotSupportedException();
        }

        private EscapeState InterpretSequenceWyse60(char c)
        {
            throw new NotSupportedException();
        }

        private EscapeState InterpretSequenceSingleWyse60(char c)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Strips the escape sequences.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string StripEscapeSequences(string value)
        {
            // Every character goes through IsEscapeSequence, so the detector state advances and a
            // sequence left open at the end of value carries into the next call; a null value
            // throws when Length is read.
            _builder.Length = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (!this.IsEscapeSequence(value[i]))
                    _builder.Append(value[i]);
            }

            return _builder.ToString();
        }

        public string StripEscapeSequences(StringBuilder value)
        {
            // Same as the string overload, reading from a StringBuilder instead.
            _builder.Length = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (!this.IsEscapeSequence(value[i]))
                    _builder.Append(value[i]);
            }

            return _builder.ToString();
        }

        /// <summary>
        /// Gets the escape sequence length.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int GetEscapeSequenceLength(StringBuilder value)
        {
            // Counts leading sequence characters: "\x1b[2Jab" gives 4, since 'a' is the first data
            // character. That character has also passed through the state machine, which emptied
            // the recorded CSI text.
            for (int i = 0; i < value.Length; i++)
            {
                if (!this.IsEscapeSequence(value[i]))
                    return i;
            }

            // An empty value returns 0, and an unfinished sequence such as "\x1b[" returns 2 and
            // leaves the detector in the CSI state.
            return value.Length;
        }

        /// <summary>
        /// The ANSI table also uses AwaitingChar and AwaitingNChars for Pick and VT52 arguments; a
        /// state without a case in the active table falls into that table's error branch.
        /// </summary>
        private enum EscapeState
        {
            Data = 0,
            EscapeSeen = 1,
            OtherIntroducer = 2,
            CSI = 3,
            OSC = 4,
            DCS = 6,
            ST_Finish = 7,	// state for handling VT320 ST command (ESC \)
            AwaitingChar = 10,  // states for wyse60
            AwaitingChars = 11,
            AwaitingNChars = 12,
        }
    }
}
