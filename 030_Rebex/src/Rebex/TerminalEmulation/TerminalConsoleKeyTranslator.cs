/*
 * Turns console keystrokes and typed text into the character sequences a remote terminal expects,
 * driven by a TerminalOptions instance that must be assigned through Options before either Process
 * overload runs. Process(string) only rewrites line endings and DEL characters.
 * Process(ConsoleKeyInfo) routes a key through a fixed order: Wyse60 overrides, then function keys
 * via TranslateF, then Pick-mode navigation keys, then editing and cursor keys via TranslateVT and
 * ArrowString, and finally plain characters with Ctrl folding from GetCtrlChar. Many results pass
 * through ProcessAlt, which may prefix ESC for Alt. The only per-instance state is the options
 * reference.
 */
using System;
using System.Text;

namespace Rebex.TerminalEmulation {

	internal class TerminalConsoleKeyTranslator {

		/// <summary>
		/// Indexed by TranslateF in Sco mode as 12 plain, 12 Shift, 12 Ctrl and 12 Shift+Ctrl
		/// entries, 48 characters in all, so index 47 ('{') is Shift+Ctrl+F12.
		/// </summary>
		const string ScoFunctionKeyChars = "MNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@[\\]^_`{";

		const string CsiString = "\x1b[";
		const string Ss3String = "\x1bO";
		const string EscString = "\x1b";
		const string OscString = "\x1b]";
		const string BackspaceString = "\b";  // ^H
		const string DelSequence = "\x7f";  // ^?

		const char NulChar = '\0';
		const char Soh = '\x01';
		const char CrChar = '\r';
		const char Dc1 = '\x11';
		const char DelChar = '\x7f';
		/// <summary>
		/// Marks a key with no character; the code below compares against the same value written as
		/// '\xFFFF'.
		/// </summary>
		internal const char NoChar = '\uFFFF';

		/// <summary>
		/// Null until Options is set; both Process overloads dereference it without a check.
		/// </summary>
		private TerminalOptions _options;
		public TerminalOptions Options {
			get { return _options; }
			set {
				if (value == null) throw new ArgumentNullException("value");
				_options = value;
			}
		}

		/// <summary>
		/// CR and a lone LF both become the configured line ending, so "a\r\nb" yields one ending,
		/// not two. DEL becomes ^H or DEL depending on ForceNondestructiveBackspace.
		/// </summary>
		public string Process(string text) {
			if (text == null) throw new ArgumentNullException("text");

			string lineEndingString = _options.GetLineEndingString();
			string backspaceString = _options.ForceNondestructiveBackspace ? BackspaceString : DelSequence;

			var sb = new StringBuilder();
			for (int i = 0; i < text.Length; i++) {
				if (text[i] == '\r') {
					sb.Append(lineEndingString);
				} else if (text[i] == '\n') {
					// An LF right after a CR is dropped, because the CR already emitted the line
					// ending.
					if (i == 0 || text[i - 1] != '\r') {
						// bare \n
						sb.Append(lineEndingString);
					}
				} else if (text[i] == (char)0x7F) {
					sb.Append(backspaceString);
				} else {
					sb.Append(text[i]);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the sequence to send for one keystroke, or an empty string when a combination
		/// maps to nothing (for example Ctrl+0).
		/// </summary>
		public string Process(ConsoleKeyInfo keyInfo) {

			string result = null;

			// allow the terminal options to apply extra translation overrides first
			if (_options.TerminalType == TerminalType.Wyse60) {
				// A null result means the options have no override for this key, so normal
				// translation continues.
				result = _options.TranslateKey(keyInfo.Key, keyInfo.Modifiers);
				if (result != null) return result;
			}


			// All of F1 to F20 are answered by TranslateF, which can return an empty string for
			// combinations its mode does not cover.
			if (keyInfo.Key >= ConsoleKey.F1 && keyInfo.Key <= ConsoleKey.F20) {
				return TranslateF(keyInfo);
			}
			// Pick mode replaces the navigation and arrow keys with fixed codes here, so in that
			// mode these keys never reach TranslateVT or ArrowString.
			if (_options.FunctionKeysMode == FunctionKeysMode.Pick) {
				switch (keyInfo.Key) {
					case ConsoleKey.Home: return "\uE085";
					case ConsoleKey.End: return "\uE086";
					case ConsoleKey.Insert: return "\uE083";
					case ConsoleKey.Delete: return "\uE084";
					case ConsoleKey.PageUp: return "\uE087";
					case ConsoleKey.PageDown: return "\uE088";
					case ConsoleKey.UpArrow: return "\x1A";
					case ConsoleKey.DownArrow: return "\x0B";
					case ConsoleKey.RightArrow: return "\x06";
					case ConsoleKey.LeftArrow: return "\x15";
				}
			}
			switch (keyInfo.Key) {
				case ConsoleKey.Enter:
					return ProcessAlt(keyInfo.Modifiers, _options.GetLineEndingString());
				case ConsoleKey.Tab:
					// Shift+Tab sends the back-tab sequence ESC [ Z; a plain Tab skips ProcessAlt,
					// so Alt is not applied to it.
					if ((keyInfo.Modifiers & ConsoleModifiers.Shift) != ConsoleModifiers.Shift) {
						return "\t";
					} else {
						return EscString + @"[Z";
					}
				case ConsoleKey.Backspace:
					// Shift inverts the configured choice: with BackspaceSequence.Del, Backspace
					// sends DEL and Shift+Backspace sends ^H; with any other setting it is the
					// reverse.
					return ProcessAlt(keyInfo.Modifiers, _options.BackspaceSequence == BackspaceSequence.Del ^ ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) ? DelSequence : BackspaceString);
				case ConsoleKey.Escape:
					return EscString;
				case ConsoleKey.PageUp:
				case ConsoleKey.PageDown:
				case ConsoleKey.End:
				case ConsoleKey.Home:
				case ConsoleKey.Insert:
				case ConsoleKey.Delete:
					// Editing keys take their base sequence from TranslateVT; for example, Delete
					// with default settings gives ESC [ 3 ~.
					return ProcessAlt(keyInfo.Modifiers, TranslateVT(keyInfo));
				case ConsoleKey.UpArrow:
					// The letters A to D follow the prefix chosen by ArrowString, so Up gives ESC
					// [ A normally and ESC O A in application cursor mode.
					return ProcessAlt(keyInfo.Modifiers, ArrowString(keyInfo.Modifiers) + 'A');
				case ConsoleKey.DownArrow:
					return ProcessAlt(keyInfo.Modifiers, ArrowString(keyInfo.Modifiers) + 'B');
				case ConsoleKey.RightArrow:
					return ProcessAlt(keyInfo.Modifiers, ArrowString(keyInfo.Modifiers) + 'C');
				case ConsoleKey.LeftArrow:
					return ProcessAlt(keyInfo.Modifiers, ArrowString(keyInfo.Modifiers) + 'D');
			}
			char keyChar = keyInfo.KeyChar;
			if (keyChar == '\xFFFF') {  // Ctrl+Alpha and the like?
				if ((keyInfo.Key >= ConsoleKey.A && keyInfo.Key <= ConsoleKey.Z) ||
					(keyInfo.Key >= ConsoleKey.D0 && keyInfo.Key <= ConsoleKey.D9)) {

					// ConsoleKey.A..Z and D0..D9 share their numeric values with ASCII 'A'..'Z'
					// and '0'..'9', so the cast recovers the character. For example, Ctrl+C gives
					// 'C', which ProcessControl then folds to 0x03.
					keyChar = (char)keyInfo.Key;
				} else if (keyInfo.Key == ConsoleKey.Spacebar) {
					keyChar = '\x0020';
				}
			}
			keyChar = ProcessControl(keyInfo.Modifiers, keyChar);
			// A Ctrl+digit with no control equivalent, or a key that still has no character,
			// results in nothing being sent.
			if (keyChar == '\xFFFF') return string.Empty;
			return ProcessAlt(keyInfo.Modifiers, keyChar.ToString());
		}

		/// <summary>
		/// Alt is sent as an ESC prefix only for the Ansi and VT52 terminal types; for other types
		/// the Alt modifier is dropped.
		/// </summary>
		private string ProcessAlt(ConsoleModifiers modifiers, string sequence) {
			bool isXtermOrVt = _options.TerminalType == TerminalType.Ansi || _options.TerminalType == TerminalType.VT52;
			if (isXtermOrVt && (modifiers & ConsoleModifiers.Alt) == ConsoleModifiers.Alt) {
				return EscString + sequence;
			} else {
				return sequence;
			}
		}

		/// <summary>
		/// Indexed by digit value: Ctrl+2 gives NUL, Ctrl+3 to Ctrl+7 give 0x1B to 0x1F, and Ctrl+8
		/// gives DEL. Ctrl+0, Ctrl+1 and Ctrl+9 map to NoChar, which Process turns into an empty
		/// result.
		/// </summary>
		internal static readonly char[] g_ctrlCharMap = new char[]
		{
			/* 0x30 */	'\xFFFF', '\xFFFF',  '\x00',		'\x1B',		'\x1C',		'\x1D',		'\x1E',		'\x1F',		'\x7F', '\xFFFF'
		};

		/// <summary>
		/// Pairs each digit, at index digit minus '0', with a punctuation character, e.g. '1' with
		/// '!' and '0' with ')'.
		/// </summary>
		internal static readonly char[] g_numCtrlCharMap = new char[]
		{
			/* 0x30 */	')', '!', '@', '#', '$', '%', '^', '&', '*', '('
		};

		// used to detect ctrl+alpha and convert the character, because .Net Framework doesn't do this for us
		internal static char GetCtrlChar(char inChar) {
			// Digits go through g_ctrlCharMap. Letters of either case are masked to five bits, so
			// 'c' (0x63) and 'C' (0x43) both yield 0x03. Any other character is returned
			// unchanged.
			if (inChar >= '0' && inChar <= '9') {  // partially handling of Ctrl-Alt-n
				return g_ctrlCharMap[inChar - '0'];
			} else if ((inChar >= 'a' && inChar <= 'z') || (inChar >= 'A' && inChar <= 'Z')) {
				// Ctrl-A yields the first (0x01) character, Ctrl-B the second and so on,
				// i.e. the combinations form a continuum with the ASCII character table,
				// beginning at 0x00, which is Ctrl+Space/Ctrl+2

				return (char)(inChar & 0x1F);
			}
			return inChar;
		}

		private char ProcessControl(ConsoleModifiers modifiers, char inChar) {
			// Without Ctrl the character passes through untouched, so GetCtrlChar runs only for
			// Ctrl combinations.
			if ((modifiers & ConsoleModifiers.Control) != ConsoleModifiers.Control) return inChar;
			return GetCtrlChar(inChar);
		}

		/// <summary>
		/// VT52 mode takes precedence over everything else. Otherwise, application cursor mode or a
		/// Shift or Ctrl modifier selects ESC O, and the plain case uses ESC [.
		/// </summary>
		private string ArrowString(ConsoleModifiers modifiers) {
			if (_options.UseVt52Mode) return EscString;
			if (_options.ApplicationCursorKeys || HasModifier(modifiers, ConsoleModifiers.Shift | ConsoleModifiers.Control)) return Ss3String;
			return CsiString;
		}

		private static bool HasModifier(ConsoleModifiers modifiers, ConsoleModifiers flags) {
			return (modifiers & flags) != 0;
		}

		/// <summary>
		/// Mode-specific branches may return directly, while VT400 only picks a different digit.
		/// Any key left unhandled falls through to the default numbering inside CSI n ~: Home 1,
		/// Insert 2, Delete 3, End 4, PageUp 5, PageDown 6.
		/// </summary>
		private string TranslateVT(ConsoleKeyInfo keyInfo) {
			// This option wins over every mode, but only for Home and End.
			if (_options.AlternativeHomeEndKeys) {
				switch (keyInfo.Key) {
					case ConsoleKey.Home: return CsiString + 'H';
					case ConsoleKey.End: return Ss3String + 'w';
				}
			}
			char lastChar = '\x00';
			if (_options.UseVt52Mode) {
				switch (keyInfo.Key) {
					case ConsoleKey.Home: return EscString + 'H';
					case ConsoleKey.End: return EscString + 'E';
					case ConsoleKey.Insert: return EscString + 'L';
					case ConsoleKey.Delete: return EscString + 'M';
					case ConsoleKey.PageUp: return EscString + 'I';
					case ConsoleKey.PageDown: return EscString + 'G';
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Wyse60) {
				// In Wyse60 mode Shift selects a second set; End, PageUp and PageDown send the
				// same codes with or without Shift.
				if ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
					switch (keyInfo.Key) {
						case ConsoleKey.Home: return EscString + '{';
						case ConsoleKey.End: return EscString + 'T';
						case ConsoleKey.Insert: return EscString + 'Q';
						case ConsoleKey.Delete: return EscString + 'R';
						case ConsoleKey.PageUp: return EscString + 'J';
						case ConsoleKey.PageDown: return EscString + 'K';
					}
				} else {
					switch (keyInfo.Key) {
						case ConsoleKey.Home: return "\x1E";
						case ConsoleKey.End: return EscString + 'T';
						case ConsoleKey.Insert: return EscString + 'E';
						case ConsoleKey.Delete: return EscString + 'W';
						case ConsoleKey.PageUp: return EscString + 'J';
						case ConsoleKey.PageDown: return EscString + 'K';
					}
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Sco) {
				switch (keyInfo.Key) {
					case ConsoleKey.Home: return CsiString + 'H';
					case ConsoleKey.End: return CsiString + 'F';
					case ConsoleKey.Insert: return CsiString + 'L';
					// Sco Delete sends a single DEL rather than an escape sequence.
					case ConsoleKey.Delete: return DelSequence;
					case ConsoleKey.PageUp: return CsiString + 'I';
					case ConsoleKey.PageDown: return CsiString + 'G';
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Xterm) {
				// Xterm only redefines Home and End; Insert, Delete and the page keys use the
				// default CSI n ~ codes.
				switch (keyInfo.Key) {
					case ConsoleKey.Home: return CsiString + 'H';
					case ConsoleKey.End: return CsiString + 'F';
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.VT400) {
				// VT400 renumbers the keys, so Home becomes ESC [ 2 ~ instead of ESC [ 1 ~. A
				// nonzero lastChar skips the default table below.
				switch (keyInfo.Key) {
					case ConsoleKey.Home: lastChar = '2'; break;
					case ConsoleKey.End: lastChar = '5'; break;
					case ConsoleKey.Insert: lastChar = '1'; break;
					case ConsoleKey.Delete: lastChar = '4'; break;
					case ConsoleKey.PageUp: lastChar = '3'; break;
					case ConsoleKey.PageDown: lastChar = '6'; break;
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.HpUx) {
				// HP-UX overrides only the page keys; Home, End, Insert and Delete fall back to
				// the default table.
				switch (keyInfo.Key) {
					case ConsoleKey.PageUp: return Ss3String + 'Q';
					case ConsoleKey.PageDown: return Ss3String + 'S';
				}
			}
			if (lastChar == '\x00') {
				switch (keyInfo.Key) {
					case ConsoleKey.Home: lastChar = '1'; break;
					case ConsoleKey.End: lastChar = '4'; break;
					case ConsoleKey.Insert: lastChar = '2'; break;
					case ConsoleKey.Delete: lastChar = '3'; break;
					case ConsoleKey.PageUp: lastChar = '5'; break;
					case ConsoleKey.PageDown: lastChar = '6'; break;
				}
			}
			return CsiString + lastChar + '~';
		}

		/// <summary>
		/// Mode-specific branches may return at once. Others only set keyModifierParam or renumber
		/// fKey, then fall through to the generic CSI n ~ encoding at the end. Some combinations
		/// yield an empty string.
		/// </summary>
		private string TranslateF(ConsoleKeyInfo keyInfo) {
			ConsoleKey fKey = keyInfo.Key;
			int offsetF = 0;
			string keyModifierParam = "";
			// HP-UX handles only F1 to F12 and returns an empty string for F13 and above, without
			// reaching the generic code.
			if (_options.FunctionKeysMode == FunctionKeysMode.HpUx) {
				if (fKey <= ConsoleKey.F12) {
					// Ctrl codes start at 23 and skip 27 and 30, so Ctrl+F5 gives ESC [ 28 ~.
					// Ctrl+F11 and Ctrl+F12 are renumbered as F1 and F2 and therefore repeat codes
					// 23 and 24.
					if ((keyInfo.Modifiers & ConsoleModifiers.Control) == ConsoleModifiers.Control) {
						if (fKey <= ConsoleKey.F10) {
							if (fKey >= ConsoleKey.F5) ++offsetF;
							if (fKey >= ConsoleKey.F7) ++offsetF;
						} else {
							fKey -= 10;
						}
						return CsiString + (23 + offsetF + (fKey - ConsoleKey.F1)) + '~';
					}
					// Plain codes start at 17 with gaps before F6, F10 and F12: F1 is ESC [ 17 ~,
					// F6 is 23, F10 is 28 and F12 is 31.
					if (fKey >= ConsoleKey.F6) ++offsetF;
					if (fKey >= ConsoleKey.F10) ++offsetF;
					if (fKey >= ConsoleKey.F12) ++offsetF;
					return CsiString + (17 + offsetF + (fKey - ConsoleKey.F1)) + '~';
				}
				return "";
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Sco) {
				if (fKey <= ConsoleKey.F12) {
					int p = fKey - ConsoleKey.F1;
					// Shift and Ctrl move the index by 12 and 24 into ScoFunctionKeyChars, so
					// Ctrl+F1 gives index 24 and thus ESC [ k. F13 and above fall through to the
					// generic code.
					if ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
						p += 12;
					}
					if ((keyInfo.Modifiers & ConsoleModifiers.Control) == ConsoleModifiers.Control) {
						p += 24;
					}
					return CsiString + ScoFunctionKeyChars[p];
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Xterm || _options.FunctionKeysMode == FunctionKeysMode.ScoAlternative) {
				// Builds the modifier number: Shift 2, Alt 3, Ctrl 5, with each extra modifier
				// adding one less. So Shift+Alt gives 4, Alt+Ctrl gives 7 and Shift+Alt+Ctrl gives
				// 8.
				int param = 0;
				if ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
					param += 2;
				}
				if ((keyInfo.Modifiers & ConsoleModifiers.Alt) == ConsoleModifiers.Alt) {
					if (param > 0) param--;
					param += 3;
				}
				if ((keyInfo.Modifiers & ConsoleModifiers.Control) == ConsoleModifiers.Control) {
					if (param > 0) param--;
					param += 5;
				}
				if (param > 0) {
					keyModifierParam = ";" + param;
				}
				// Xterm sends F1 to F4 as ESC O P..S with any modifier number appended, so Ctrl+F1
				// gives ESC O P;5. ScoAlternative and higher keys go on to the generic encoding,
				// which carries the same parameter.
				if (_options.FunctionKeysMode == FunctionKeysMode.Xterm && fKey <= ConsoleKey.F4) {
					return Ss3String + (char)('P' + fKey - ConsoleKey.F1) + keyModifierParam;
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Wyse60) {
				// F1 to F16 map to SOH, then a character counted from '@' (or from '`' with
				// Shift), then CR. So F1 gives SOH @ CR, F2 gives SOH A CR and Shift+F1 gives SOH
				// ` CR.
				if (fKey <= ConsoleKey.F16) {
					if ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
						return string.Format("{0}{1}{2}", Soh, (char)('`' + fKey - ConsoleKey.F1), CrChar);
					} else {
						return string.Format("{0}{1}{2}", Soh, (char)('@' + fKey - ConsoleKey.F1), CrChar);
					}
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Pick) {
				// Pick mode uses two fixed tables. Unshifted F1 to F12 use the first; Shift or F13
				// to F20 use the second, where F13 to F20 share codes with F3 to F10.
				if (fKey >= ConsoleKey.F1 && fKey <= ConsoleKey.F12 && (keyInfo.Modifiers & ConsoleModifiers.Shift) != ConsoleModifiers.Shift) {
					switch (fKey) {

						case ConsoleKey.F1: return "\x01\x06";
						case ConsoleKey.F2: return "\x01\x04";
						case ConsoleKey.F3: return "\x01\x03";
						case ConsoleKey.F4: return "\x01\x05";
						case ConsoleKey.F5: return "\x01\x12";
						case ConsoleKey.F6: return "\x01\x17";
						case ConsoleKey.F7: return "\x01\x14";
						case ConsoleKey.F8: return "\x01\x0C";
						case ConsoleKey.F9: return "\x01\x09";
						case ConsoleKey.F10: return "\x01\x0F";
						case ConsoleKey.F11: return "\x01\x10";
						case ConsoleKey.F12: return "\x01\x0E";

					}
				} else {
					switch (fKey) {

						case ConsoleKey.F1: return "\x11p";
						case ConsoleKey.F2: return "\x11q";
						case ConsoleKey.F3:
						case ConsoleKey.F13: return "\x11r";
						case ConsoleKey.F4:
						case ConsoleKey.F14: return "\x11s";
						case ConsoleKey.F5:
						case ConsoleKey.F15: return "\x11t";
						case ConsoleKey.F6:
						case ConsoleKey.F16: return "\x11u";
						case ConsoleKey.F7:
						case ConsoleKey.F17: return "\x01\x16";
						case ConsoleKey.F8:
						case ConsoleKey.F18: return "\x01\x02";
						case ConsoleKey.F9:
						case ConsoleKey.F19: return "\x01\x18";
						case ConsoleKey.F10:
						case ConsoleKey.F20: return "\x11y";
						case ConsoleKey.F11: return "\x11z";
						case ConsoleKey.F12: return "\x01\x0B";

					}
				}
			}
			// LinuxAlternative sends nothing for Ctrl and moves Shift+F1..F8 to F13..F20. Shift
			// with F9 or above also sends nothing.
			if (_options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative) {
				if ((keyInfo.Modifiers & ConsoleModifiers.Control) == ConsoleModifiers.Control) {
					return "";
				} else if ((keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
					if (fKey <= ConsoleKey.F8) {
						fKey += 12;
					} else {
						return "";
					}
				}
			} else {
				// Outside LinuxAlternative, Shift+F1..F10 is renumbered to F11..F20 only when no
				// modifier number was built. So in Xterm mode Shift keeps the key and sends ;2
				// instead.
				if (keyModifierParam.Length == 0 && (keyInfo.Modifiers & ConsoleModifiers.Shift) == ConsoleModifiers.Shift) {
					if (fKey <= ConsoleKey.F10) fKey += 10; // support shift+Fn for the first 10 F keys
				}
			}
			// CommonAlternative sends ESC plus a digit for F1 to F10. F11 and above, including
			// renumbered Shift keys, fall through to the generic code.
			if (_options.FunctionKeysMode == FunctionKeysMode.CommonAlternative) {
				if (fKey == ConsoleKey.F10) {
					return EscString + '0';
				} else if (fKey >= ConsoleKey.F1 && fKey <= ConsoleKey.F9) {
					// Gives ESC followed by the digit characters '1'..'9'.
					return EscString + (char)('1' + fKey - ConsoleKey.F1);
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.VT100Plus || _options.UseVt52Mode) {
				// VT100Plus puts ESC O and VT52 mode puts plain ESC before 'P' plus the key index,
				// so F5 gives ESC O T or ESC T.
				if (fKey <= ConsoleKey.F12) {
					if (_options.FunctionKeysMode == FunctionKeysMode.VT100Plus)
						return Ss3String + (char)('P' + fKey - ConsoleKey.F1 - offsetF);
					else
						return EscString + (char)('P' + fKey - ConsoleKey.F1 - offsetF);
				}
			} else if (_options.FunctionKeysMode == FunctionKeysMode.Linux || _options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative	) {
				// F1 to F5 become CSI followed by '[' and A..E, so F1 gives ESC [ [ A; F6 and
				// above use the generic code.
				if (fKey < ConsoleKey.F6) {
					return CsiString + '[' + (char)('A' + fKey - ConsoleKey.F1);
				}
			} else {
				if (_options.FunctionKeysMode == FunctionKeysMode.XtermR6) {
					if (fKey <= ConsoleKey.F4) return Ss3String + (char)('P' + fKey - ConsoleKey.F1);
				}
			}
			// Generic numbering starts at 11 and skips 16, 22, 27 and 30: F5 is 15, F6 is 17, F11
			// is 23, F15 is 28 and F20 is 34. Any modifier number goes before the tilde, so
			// Ctrl+F5 in Xterm mode gives ESC [ 15;5 ~.
			if (fKey >= ConsoleKey.F6) ++offsetF;
			if (fKey >= ConsoleKey.F11) ++offsetF;
			if (fKey >= ConsoleKey.F15) ++offsetF;
			if (fKey >= ConsoleKey.F17) ++offsetF;
			if (fKey <= ConsoleKey.F20) {
				return CsiString + (11 + offsetF + (fKey - ConsoleKey.F1)) + keyModifierParam + '~';
			}
			return "";
		}
	}

}
