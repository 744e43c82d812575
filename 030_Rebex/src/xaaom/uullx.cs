/*
 * Translates outgoing input into the strings a terminal expects, using the TerminalOptions held in
 * rfmxf. jfpzb rewrites text, turning line breaks into the configured newline and DEL into the
 * configured backspace. exxrd turns a ConsoleKeyInfo into a sequence by trying, in order, a Wyse60
 * key map, function keys, Pick-mode navigation keys and a general switch. Helper methods build the
 * cursor, editing and function-key sequences from the function-key mode and other option flags.
 * Alt may add an ESC prefix and Control maps letters and digits to control characters, and rfmxf
 * must be assigned before either translation method is used.
 */
using System;
using System.Text;
using Rebex.TerminalEmulation;

namespace xaaom
{
	internal class uullx : byhln
	{
		public TerminalOptions rfmxf
		{
			get
			{
				return this.options;
			}
			// Null is rejected so the translation methods can read options without checks.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				this.options = value;
			}
		}

		/// <summary>
		/// Every CR becomes the newline from zqnzo, and a LF becomes one only when no CR precedes
		/// it, so CRLF yields a single newline. DEL becomes BS or DEL depending on
		/// ForceNondestructiveBackspace. For example, "a\r\nb\n" gives "a", newline, "b", newline.
		/// </summary>
		public string jfpzb(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}
			string newLine = this.options.zqnzo();
			string backspace = this.options.ForceNondestructiveBackspace ? "\b" : "\u007f";
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\r')
				{
					result.Append(newLine);
				}
				else if (text[i] == '\n')
				{
					if (i == 0 || text[i - 1] != '\r')
					{
						result.Append(newLine);
					}
				}
				else if (text[i] == '\u007f')
				{
					result.Append(backspace);
				}
				else
				{
					result.Append(text[i]);
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Returns the string to send for a key; an empty string means the key sends nothing.
		/// </summary>
		public string exxrd(ConsoleKeyInfo keyInfo)
		{
			// Under the Wyse60 terminal type, a non-null result from ayjbu takes priority over
			// every other mapping.
			if (this.options.TerminalType == TerminalType.Wyse60)
			{
				string text = this.options.ayjbu(keyInfo.Key, keyInfo.Modifiers);
				if (text != null)
				{
					return text;
				}
			}
			if (keyInfo.Key >= ConsoleKey.F1 && keyInfo.Key <= ConsoleKey.F20)
			{
				return this.GetFunctionKeySequence(keyInfo);
			}
			// Pick mode replaces the navigation keys with its own characters before the general
			// switch is reached; other keys fall through to it.
			if (this.options.FunctionKeysMode == FunctionKeysMode.Pick)
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.End:
					return "\uE086";
				case ConsoleKey.Home:
					return "\uE085";
				case ConsoleKey.LeftArrow:
					return "\u0015";
				case ConsoleKey.UpArrow:
					return "\u001a";
				case ConsoleKey.RightArrow:
					return "\u0006";
				case ConsoleKey.DownArrow:
					return "\u000b";
				case ConsoleKey.PageUp:
					return "\uE087";
				case ConsoleKey.PageDown:
					return "\uE088";
				case ConsoleKey.Insert:
					return "\uE083";
				case ConsoleKey.Delete:
					return "\uE084";
				}
			}
			switch (keyInfo.Key)
			{
			case ConsoleKey.Tab:
				if (!uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
				{
					return "\t";
				}
				return "\u001b[Z";
			case ConsoleKey.Backspace:
				// The XOR lets Shift flip the configured choice. With BackspaceSequence.Del,
				// Backspace sends DEL and Shift+Backspace sends BS; with any other setting it is
				// the reverse.
				return this.ApplyAltPrefix(keyInfo.Modifiers, (this.options.BackspaceSequence == BackspaceSequence.Del ^ uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift)) ? "\u007f" : "\b");
			case ConsoleKey.Enter:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.options.zqnzo());
			case ConsoleKey.PageUp:
			case ConsoleKey.PageDown:
			case ConsoleKey.End:
			case ConsoleKey.Home:
			case ConsoleKey.Insert:
			case ConsoleKey.Delete:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.GetEditingKeySequence(keyInfo));
			case ConsoleKey.Escape:
				return "\u001b";
			case ConsoleKey.LeftArrow:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.GetCursorKeyPrefix(keyInfo.Modifiers) + "D");
			case ConsoleKey.UpArrow:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.GetCursorKeyPrefix(keyInfo.Modifiers) + "A");
			case ConsoleKey.RightArrow:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.GetCursorKeyPrefix(keyInfo.Modifiers) + "C");
			case ConsoleKey.DownArrow:
				return this.ApplyAltPrefix(keyInfo.Modifiers, this.GetCursorKeyPrefix(keyInfo.Modifiers) + "B");
			default:
			{
				char c = keyInfo.KeyChar;
				// When KeyChar is the nuklp marker on a letter or digit key, the key code is used
				// instead. ConsoleKey.A..Z and D0..D9 have the values of 'A'..'Z' and '0'..'9', so
				// the Control mapping still receives a character.
				if (c == uullx.nuklp && ((keyInfo.Key >= ConsoleKey.A && keyInfo.Key <= ConsoleKey.Z) || (keyInfo.Key >= ConsoleKey.D0 && keyInfo.Key <= ConsoleKey.D9)))
				{
					c = (char)keyInfo.Key;
				}
				else if (c == uullx.nuklp && keyInfo.Key == ConsoleKey.Spacebar)
				{
					c = ' ';
				}
				c = this.ApplyControl(keyInfo.Modifiers, c);
				// A key still at nuklp after the Control mapping sends nothing. For example,
				// Ctrl+0 reads xnfrt[0].
				if (c == uullx.nuklp)
				{
					return string.Empty;
				}
				return this.ApplyAltPrefix(keyInfo.Modifiers, c.ToString());
			}
			}
		}

		/// <summary>
		/// ESC is prefixed only when Alt is held under the default terminal type or VT52. For
		/// example, Alt+x gives ESC followed by x.
		/// </summary>
		private string ApplyAltPrefix(ConsoleModifiers modifiers, string sequence)
		{
			if ((this.options.TerminalType == default(TerminalType) || this.options.TerminalType == TerminalType.VT52) && uullx.HasModifier(modifiers, ConsoleModifiers.Alt))
			{
				return "\u001b" + sequence;
			}
			return sequence;
		}

		private char ApplyControl(ConsoleModifiers modifiers, char c)
		{
			if (!uullx.HasModifier(modifiers, ConsoleModifiers.Control))
			{
				return c;
			}
			return uullx.wxkfe(c);
		}

		/// <summary>
		/// Digits are looked up in xnfrt, so '2' yields NUL. Letters keep only their low five bits,
		/// so 'a' (0x61) and 'A' (0x41) both give 0x01 and 'C' gives 0x03; every other character is
		/// returned unchanged.
		/// </summary>
		internal static char wxkfe(char c)
		{
			if (c >= '0' && c <= '9')
			{
				return uullx.xnfrt[(int)(c - '0')];
			}
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
			{
				return (char)(c & '\u001f');
			}
			return c;
		}

		/// <summary>
		/// With avigl the prefix is a bare ESC. Otherwise oheam, Shift or Control select SS3, so Up
		/// becomes ESC O A, and without them CSI gives ESC [ A.
		/// </summary>
		private string GetCursorKeyPrefix(ConsoleModifiers modifiers)
		{
			if (this.options.avigl)
			{
				return "\u001b";
			}
			if (this.options.oheam || uullx.HasModifier(modifiers, ConsoleModifiers.Shift | ConsoleModifiers.Control))
			{
				return "\u001bO";
			}
			return "\u001b[";
		}

		private static bool HasModifier(ConsoleModifiers modifiers, ConsoleModifiers flags)
		{
			// True when any of the given flags is set, not necessarily all.
			return (modifiers & flags) > (ConsoleModifiers)0;
		}

		/// <summary>
		/// Mode tables return directly, and VT400 only picks a digit. Anything not returned ends as
		/// CSI, digit, "~", using the VT400 digit or the fallback table; for example, Delete in the
		/// default mode gives ESC [ 3 ~.
		/// </summary>
		private string GetEditingKeySequence(ConsoleKeyInfo keyInfo)
		{
			char c = '\0';
			// yfofi overrides Home and End before any mode is consulted.
			if (this.options.yfofi)
			{
				ConsoleKey key = keyInfo.Key;
				if (key == ConsoleKey.Home)
				{
					return "\u001b[H";
				}
				if (key == ConsoleKey.End)
				{
					return "\u001bOw";
				}
			}
			if (this.options.avigl)
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.End:
					return "\u001bE";
				case ConsoleKey.Home:
					return "\u001bH";
				case ConsoleKey.Insert:
					return "\u001bL";
				case ConsoleKey.Delete:
					return "\u001bM";
				case ConsoleKey.PageUp:
					return "\u001bI";
				case ConsoleKey.PageDown:
					return "\u001bG";
				}
			}
			else if (this.options.FunctionKeysMode == FunctionKeysMode.Wyse60)
			{
				if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
				{
					switch (keyInfo.Key)
					{
					case ConsoleKey.End:
						return "\u001bT";
					case ConsoleKey.Home:
						return "\u001b{";
					case ConsoleKey.Insert:
						return "\u001bQ";
					case ConsoleKey.Delete:
						return "\u001bR";
					case ConsoleKey.PageUp:
						return "\u001bJ";
					case ConsoleKey.PageDown:
						return "\u001bK";
					}
				}
				switch (keyInfo.Key)
				{
				case ConsoleKey.End:
					return "\u001bT";
				case ConsoleKey.Home:
					return "\u001e";
				case ConsoleKey.Insert:
					return "\u001bE";
				case ConsoleKey.Delete:
					return "\u001bW";
				case ConsoleKey.PageUp:
					return "\u001bJ";
				case ConsoleKey.PageDown:
					return "\u001bK";
				}
			}
			else if (this.options.FunctionKeysMode == FunctionKeysMode.Sco)
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.End:
					return "\u001b[F";
				case ConsoleKey.Home:
					return "\u001b[H";
				case ConsoleKey.Insert:
					return "\u001b[L";
				case ConsoleKey.Delete:
					return "\u007f";
				case ConsoleKey.PageUp:
					return "\u001b[I";
				case ConsoleKey.PageDown:
					return "\u001b[G";
				}
			}
			else if (this.options.FunctionKeysMode == default(FunctionKeysMode))
			{
				ConsoleKey key2 = keyInfo.Key;
				if (key2 != ConsoleKey.End)
				{
					if (key2 == ConsoleKey.Home)
					{
						return "\u001b[H";
					}
				}
				else
				{
					return "\u001b[F";
				}
			}
			else if (this.options.FunctionKeysMode == FunctionKeysMode.VT400)
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.End:
					c = '5';
					break;
				case ConsoleKey.Home:
					c = '2';
					break;
				case ConsoleKey.Insert:
					c = '1';
					break;
				case ConsoleKey.Delete:
					c = '4';
					break;
				case ConsoleKey.PageUp:
					c = '3';
					break;
				case ConsoleKey.PageDown:
					c = '6';
					break;
				}
			}
			else if (this.options.FunctionKeysMode == FunctionKeysMode.HpUx)
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.PageUp:
					return "\u001bOQ";
				case ConsoleKey.PageDown:
					return "\u001bOS";
				}
			}
			if (c == '\0')
			{
				switch (keyInfo.Key)
				{
				case ConsoleKey.PageUp:
					c = '5';
					break;
				case ConsoleKey.PageDown:
					c = '6';
					break;
				case ConsoleKey.End:
					c = '4';
					break;
				case ConsoleKey.Home:
					c = '1';
					break;
				case ConsoleKey.Insert:
					c = '2';
					break;
				case ConsoleKey.Delete:
					c = '3';
					break;
				}
			}
			return "\u001b[" + c.ToString() + "~";
		}

		/// <summary>
		/// Each mode branch either returns or falls through to the shared numbering at the end,
		/// which may first move a shifted key to a higher function key.
		/// </summary>
		private string GetFunctionKeySequence(ConsoleKeyInfo keyInfo)
		{
			ConsoleKey key = keyInfo.Key;
			int offset = 0;
			string modifierSuffix = "";
			if (this.options.FunctionKeysMode == FunctionKeysMode.HpUx)
			{
				// HP-UX mode handles only F1..F12, and every path in this branch returns.
				if (key > ConsoleKey.F12)
				{
					return "";
				}
				// With Control, F1..F10 are numbered from 23, skipping one value after F4 and one
				// after F6, and F11/F12 reuse the numbers of F1/F2. For example, Ctrl+F7 gives
				// 23+2+6 = 31, so ESC [ 31 ~.
				if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
				{
					if (key <= ConsoleKey.F10)
					{
						if (key >= ConsoleKey.F5)
						{
							offset++;
						}
						if (key >= ConsoleKey.F7)
						{
							offset++;
						}
					}
					else
					{
						key -= 10;
					}
					return "\u001b[" + (23 + offset + (int)(key - ConsoleKey.F1)).ToString() + "~";
				}
				// Without Control, numbering starts at 17 and skips a value before F6, F10 and
				// F12. For example, F6 gives 17+1+5 = 23 and F12 gives 17+3+11 = 31.
				if (key >= ConsoleKey.F6)
				{
					offset++;
				}
				if (key >= ConsoleKey.F10)
				{
					offset++;
				}
				if (key >= ConsoleKey.F12)
				{
					offset++;
				}
				return "\u001b[" + (17 + offset + (int)(key - ConsoleKey.F1)).ToString() + "~";
			}
			else
			{
				if (this.options.FunctionKeysMode == FunctionKeysMode.Sco)
				{
					// The index into the 48-character ScoFunctionKeys is the key offset, plus 12
					// for Shift and 24 for Control. For example, F1 gives ESC [ M and Shift+F1
					// (index 12) gives ESC [ Y; keys above F12 fall through.
					if (key <= ConsoleKey.F12)
					{
						offset = (int)(key - ConsoleKey.F1);
						if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
						{
							offset += 12;
						}
						if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
						{
							offset += 24;
						}
						return "\u001b[" + uullx.ScoFunctionKeys[offset].ToString();
					}
				}
				else if (this.options.FunctionKeysMode == default(FunctionKeysMode) || this.options.FunctionKeysMode == FunctionKeysMode.ScoAlternative)
				{
					// The decrement-before-add steps make modifierCode 1 plus Shift=1, Alt=2 and
					// Control=4. So Shift gives 2, Alt 3, Shift+Alt 4, Control 5, Shift+Control 6,
					// Alt+Control 7 and all three 8.
					int modifierCode = 0;
					if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						modifierCode += 2;
					}
					if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Alt))
					{
						if (modifierCode > 0)
						{
							modifierCode--;
						}
						modifierCode += 3;
					}
					if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
					{
						if (modifierCode > 0)
						{
							modifierCode--;
						}
						modifierCode += 5;
					}
					if (modifierCode > 0)
					{
						modifierSuffix = ";" + modifierCode.ToString();
					}
					// The default mode sends F1..F4 as SS3, a letter from 'P' and the suffix, so
					// Shift+F2 gives ESC O Q;2. Other keys, and all keys in ScoAlternative,
					// continue to the CSI numbering with the suffix.
					if (this.options.FunctionKeysMode == default(FunctionKeysMode) && key <= ConsoleKey.F4)
					{
						return "\u001bO" + (char)(80 + (int)(key - ConsoleKey.F1)) + modifierSuffix;
					}
				}
				else if (this.options.FunctionKeysMode == FunctionKeysMode.Wyse60)
				{
					// F1..F16 become SOH, then the character 64 plus the key offset (96 with
					// Shift), then CR. For example, F1 gives SOH @ CR and Shift+F1 gives SOH ` CR.
					if (key <= ConsoleKey.F16)
					{
						if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
						{
							return qugru.mumuv("{0}{1}{2}", '\u0001', (char)(96 + key - ConsoleKey.F1), '\r');
						}
						return qugru.mumuv("{0}{1}{2}", '\u0001', (char)(64 + key - ConsoleKey.F1), '\r');
					}
				}
				else if (this.options.FunctionKeysMode == FunctionKeysMode.Pick)
				{
					// Unshifted F1..F12 use the first table. Shifted keys and F13..F20 use the
					// second, where F13..F20 repeat the entries of F3..F10.
					if (key >= ConsoleKey.F1 && key <= ConsoleKey.F12 && !uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						switch (key)
						{
						case ConsoleKey.F1:
							return "\u0001\u0006";
						case ConsoleKey.F2:
							return "\u0001\u0004";
						case ConsoleKey.F3:
							return "\u0001\u0003";
						case ConsoleKey.F4:
							return "\u0001\u0005";
						case ConsoleKey.F5:
							return "\u0001\u0012";
						case ConsoleKey.F6:
							return "\u0001\u0017";
						case ConsoleKey.F7:
							return "\u0001\u0014";
						case ConsoleKey.F8:
							return "\u0001\f";
						case ConsoleKey.F9:
							return "\u0001\t";
						case ConsoleKey.F10:
							return "\u0001\u000f";
						case ConsoleKey.F11:
							return "\u0001\u0010";
						case ConsoleKey.F12:
							return "\u0001\u000e";
						}
					}
					else
					{
						switch (key)
						{
						case ConsoleKey.F1:
							return "\u0011p";
						case ConsoleKey.F2:
							return "\u0011q";
						case ConsoleKey.F3:
						case ConsoleKey.F13:
							return "\u0011r";
						case ConsoleKey.F4:
						case ConsoleKey.F14:
							return "\u0011s";
						case ConsoleKey.F5:
						case ConsoleKey.F15:
							return "\u0011t";
						case ConsoleKey.F6:
						case ConsoleKey.F16:
							return "\u0011u";
						case ConsoleKey.F7:
						case ConsoleKey.F17:
							return "\u0001\u0016";
						case ConsoleKey.F8:
						case ConsoleKey.F18:
							return "\u0001\u0002";
						case ConsoleKey.F9:
						case ConsoleKey.F19:
							return "\u0001\u0018";
						case ConsoleKey.F10:
						case ConsoleKey.F20:
							return "\u0011y";
						case ConsoleKey.F11:
							return "\u0011z";
						case ConsoleKey.F12:
							return "\u0001\u000b";
						}
					}
				}
				// LinuxAlternative sends nothing for Control, moves Shift+F1..F8 to F13..F20 and
				// sends nothing for other shifted keys. In other modes, Shift+F1..F10 becomes
				// F11..F20 unless a modifier suffix was built.
				if (this.options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative)
				{
					if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
					{
						return "";
					}
					if (uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						if (key <= ConsoleKey.F8)
						{
							key += 12;
						}
						else
						{
							return "";
						}
					}
				}
				else if (modifierSuffix.Length == 0 && uullx.HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift) && key >= ConsoleKey.F1 && key <= ConsoleKey.F10)
				{
					key += 10;
				}
				if (this.options.FunctionKeysMode == FunctionKeysMode.CommonAlternative)
				{
					// F10 sends ESC 0, and keys above F10 fall through to the CSI numbering.
					if (key == ConsoleKey.F10)
					{
						return "\u001b0";
					}
					if (key >= ConsoleKey.F1 && key <= ConsoleKey.F9)
					{
						// F1..F9 send ESC with a digit '1'..'9'.
						return "\u001b" + (char)('1' + (int)(key - ConsoleKey.F1));
					}
				}
				else
				{
					// VT100Plus sends SS3 and avigl sends a plain ESC, each followed by a letter
					// from 'P', so F1 gives ESC O P or ESC P.
					if ((this.options.FunctionKeysMode == FunctionKeysMode.VT100Plus || this.options.avigl) && key <= ConsoleKey.F12)
					{
						if (this.options.FunctionKeysMode == FunctionKeysMode.VT100Plus)
						{
							return "\u001bO" + (char)(80 + key - ConsoleKey.F1 - offset);
						}
						return "\u001b" + (char)(80 + key - ConsoleKey.F1 - offset);
					}
					else if ((this.options.FunctionKeysMode == FunctionKeysMode.Linux || this.options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative) && key <= ConsoleKey.F5)
					{
						return "\u001b[[" + (char)(65 + key - ConsoleKey.F1);
					}
					if (this.options.FunctionKeysMode == FunctionKeysMode.XtermR6 && key <= ConsoleKey.F4)
					{
						return "\u001bO" + (char)(80 + key - ConsoleKey.F1);
					}
				}
				// The shared numbering starts at 11 and skips one value after F5, F10, F14 and
				// F16: F1 gives 11, F6 17, F11 23, F15 28, F17 31 and F20 34. Any suffix goes
				// before "~", so Control+F5 in the default mode gives ESC [ 15;5 ~ when avigl is
				// false.
				if (key >= ConsoleKey.F6)
				{
					offset++;
				}
				if (key >= ConsoleKey.F11)
				{
					offset++;
				}
				if (key >= ConsoleKey.F15)
				{
					offset++;
				}
				if (key >= ConsoleKey.F17)
				{
					offset++;
				}
				if (key <= ConsoleKey.F20)
				{
					return "\u001b[" + (11 + offset + (int)(key - ConsoleKey.F1)).ToString() + modifierSuffix + "~";
				}
				return "";
			}
		}

		/// <summary>
		/// Used in Sco mode as four blocks of 12 entries, for no modifier, Shift, Control and
		/// Shift+Control.
		/// </summary>
		private const string ScoFunctionKeys = "MNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@[\\]^_`{";

		private const string Esc = "\u001b";

		private const string Csi = "\u001b[";

		private const string Osc = "\u001b]";

		private const string Ss3 = "\u001bO";

		private const string BackspaceText = "\b";

		private const string DeleteText = "\u007f";

		private const char NoChar = '\0';

		private const char Soh = '\u0001';

		private const char Cr = '\r';

		private const char Dc1 = '\u0011';

		private const char DelChar = '\u007f';

		/// <summary>
		/// Marks a key with no character to send; exxrd returns an empty string when a key still
		/// maps to it.
		/// </summary>
		internal const char nuklp = '\uFFFF';

		/// <summary>
		/// Control mapping for '0'..'9', indexed by digit; nuklp entries mean that combination
		/// sends nothing.
		/// </summary>
		internal static readonly char[] xnfrt = new char[]
		{
			'\uFFFF',
			'\uFFFF',
			'\0',
			'\u001b',
			'\u001c',
			'\u001d',
			'\u001e',
			'\u001f',
			'\u007f',
			'\uFFFF'
		};

		internal static readonly char[] gcawq = new char[]
		{
			')',
			'!',
			'@',
			'#',
			'$',
			'%',
			'^',
			'&',
			'*',
			'('
		};

		/// <summary>
		/// Null until rfmxf is assigned.
		/// </summary>
		private TerminalOptions options;
	}
}
