/*
 * Translates keyboard input into the character sequences sent to a terminal, driven by the
 * TerminalOptions assigned through R. T(string) rewrites line breaks and DEL characters in text.
 * T(ConsoleKeyInfo) picks a sequence for one key press by checking terminal type, function-key
 * mode and cursor modes in a fixed order. Editing keys and function keys are handed to
 * GetEditingKeySequence and GetFunctionKeySequence, while Alt handling and cursor prefixes go
 * through small helpers. R must be set before either T overload is called, since both read
 * options.
 */
using System;
using System.Text;

namespace Rebex.TerminalEmulation
{

	internal class FKB : EKB
	{

		const string ScoKeyChars = "MNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@[\\]^_`{";

		const string Esc = "\u001B";
		const string Csi = "\u001B[";
		const string Osc = "\u001B]";
		const string Ss3 = "\u001BO";

		const string BackspaceString = "\u0008";
		const string DeleteString = "\u007F";

		const char Nul = '\0';
		const char Soh = '\u0001';
		const char Cr = '\r';
		const char Dc1 = '\u0011';
		const char Del = '\u007F';

		/// <summary>
		/// Assigned only through R's setter, which rejects null; it stays null until then, and both
		/// T overloads dereference it.
		/// </summary>
		private TerminalOptions options;

		public FKB()
		{

		}

		public TerminalOptions R
		{
			get
			{
				return options;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(global::A.WLB.B(915));
				}
				options = value;
			}
		}

		/// <summary>
		/// Each '\r' and each lone '\n' becomes the sequence from options.MB(), and a CR LF pair
		/// yields it once, so "a\r\nb" and "a\nb" give the same result. Each DEL character becomes
		/// one of two strings chosen by ForceNondestructiveBackspace, and every other character is
		/// copied unchanged.
		/// </summary>
		public string T(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException(global::A.WLB.B(2501));
			}

			string nlsequence = options.MB();
			string bsSequence = options.ForceNondestructiveBackspace ? global::A.WLB.B(2513) : global::A.WLB.B(2510);

			StringBuilder builder = new StringBuilder();

			for (int i = 0; i < text.Length; i++)
			{

				if (text[i] == '\r')
				{
					builder.Append(nlsequence);
				}
				else if (text[i] == '\n')
				{
					// The '\n' is skipped after a '\r' because that CR already emitted the newline
					// sequence; at index 0 there is no previous character, so it is emitted.
					if ((i == 0) || (text[i - 1] != '\r'))
					{
						builder.Append(nlsequence);
					}
				}
				else if (text[i] == '\u007F')
				{
					builder.Append(bsSequence);
				}
				else
				{
					builder.Append(text[i]);
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Order matters: a Wyse60 terminal-type lookup goes first, then F1 to F20 always go to
		/// GetFunctionKeySequence, then Pick mode overrides navigation keys, then the general
		/// table, and last the key's own character. Moving the Pick block below the general switch
		/// would make its cases unreachable for those keys.
		/// </summary>
		public string T(ConsoleKeyInfo keyInfo)
		{
			if (options.TerminalType == TerminalType.Wyse60)
			{
				// A null result from options.IB falls through to the normal lookup below.
				string sequence = options.IB(keyInfo.Key, keyInfo.Modifiers);
				if (sequence != null)
				{
					return sequence;
				}
			}
			// F1 to F20 are consecutive ConsoleKey values, which both this range check and the
			// index arithmetic in GetFunctionKeySequence rely on.
			if (keyInfo.Key >= ConsoleKey.F1 && keyInfo.Key <= ConsoleKey.F20)
			{
				return GetFunctionKeySequence(keyInfo);
			}
			if (options.FunctionKeysMode == FunctionKeysMode.Pick)
			{
				switch (keyInfo.Key)
				{
					case ConsoleKey.Home:
						return global::A.WLB.B(2516);
					case ConsoleKey.End:
						return global::A.WLB.B(2519);
					case ConsoleKey.Insert:
						return global::A.WLB.B(2522);
					case ConsoleKey.Delete:
						return global::A.WLB.B(2525);
					case ConsoleKey.PageUp:
						return global::A.WLB.B(2528);
					case ConsoleKey.PageDown:
						return global::A.WLB.B(2531);
					case ConsoleKey.UpArrow:
						return global::A.WLB.B(2534);
					case ConsoleKey.DownArrow:
						return global::A.WLB.B(2537);
					case ConsoleKey.RightArrow:
						return global::A.WLB.B(2540);
					case ConsoleKey.LeftArrow:
						return global::A.WLB.B(2543);
				}
			}
			switch (keyInfo.Key)
			{
				case ConsoleKey.Enter:
					// Enter sends the same newline sequence that T(string) uses for CR, plus the
					// optional Alt prefix.
					return ApplyAltPrefix(keyInfo, options.MB());
				case ConsoleKey.Tab:
					if (!HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						return global::A.WLB.B(2546);
					}
					return global::A.WLB.B(2549);
				case ConsoleKey.Backspace:
					// The XOR lets Shift invert the configured choice: BackspaceSequence.Del
					// without Shift gives WLB.B(2510) and with Shift gives WLB.B(2513); any other
					// setting gives WLB.B(2513) without Shift and WLB.B(2510) with it.
					if (!((options.BackspaceSequence == BackspaceSequence.Del) ^ HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift)))
					{
						return global::A.WLB.B(2513);
					}
					return global::A.WLB.B(2510);
				case ConsoleKey.Escape:
					return global::A.WLB.B(2556);
				case ConsoleKey.PageUp:
				case ConsoleKey.PageDown:
				case ConsoleKey.End:
				case ConsoleKey.Home:
				case ConsoleKey.Insert:
				case ConsoleKey.Delete:
					return GetEditingKeySequence(keyInfo);
				case ConsoleKey.UpArrow:
					return CursorKeyPrefix + global::A.WLB.B(2559);
				case ConsoleKey.DownArrow:
					return CursorKeyPrefix + global::A.WLB.B(2562);
				case ConsoleKey.RightArrow:
					return CursorKeyPrefix + global::A.WLB.B(2565);
				case ConsoleKey.LeftArrow:
					return CursorKeyPrefix + global::A.WLB.B(2568);
			}
			// Unmatched keys send their KeyChar; only characters up to 127 can get the Alt prefix,
			// so others pass through as typed.
			if (keyInfo.KeyChar <= 127)
			{
				return ApplyAltPrefix(keyInfo, keyInfo.KeyChar.ToString());
			}
			return keyInfo.KeyChar.ToString();
		}

		/// <summary>
		/// Alt becomes a prefix only for the VT100_8 and VT52 terminal types; on every other type
		/// the Alt modifier is dropped and the sequence is returned unchanged.
		/// </summary>
		private string ApplyAltPrefix(ConsoleKeyInfo keyInfo, string sequence)
		{
			bool escapePrefixed = (options.TerminalType == TerminalType.VT100_8) || (options.TerminalType == TerminalType.VT52);

			if (escapePrefixed && (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Alt)))
			{
				return global::A.WLB.B(2556) + sequence;
			}
			return sequence;
		}

		/// <summary>
		/// VT52 key mode takes precedence over cursor-key application mode, and the third prefix is
		/// used when neither is set; the arrow cases append a per-direction string to it.
		/// </summary>
		private string CursorKeyPrefix
		{
			get
			{
				if (options.IsVT52KeyMode)
				{
					return global::A.WLB.B(2556);
				}
				if (options.IsCursorKeyApplication)
				{
					return global::A.WLB.B(2571);
				}
				return global::A.WLB.B(2257);
			}
		}

		private static bool HasModifier(ConsoleModifiers modifiers, ConsoleModifiers modifier)
		{
			// ConsoleModifiers flag values are positive, so any shared bit makes the masked value
			// greater than zero.
			return (modifiers & modifier) > 0;
		}

		/// <summary>
		/// Handles Home, End, Insert, Delete, PageUp and PageDown. Mode-specific cases return
		/// directly; where a mode does not return, code is still '\0' (VT400 sets it instead) and
		/// the default digit table below fills it, giving WLB.B(2257) + digit + '~'.
		/// </summary>
		private string GetEditingKeySequence(ConsoleKeyInfo keyInfo)
		{
			char code;
			// The Rxvt Home and End override is checked before VT52 key mode and FunctionKeysMode,
			// so it wins for those two keys whatever else is set.
			if (options.IsRxvt)
			{
				switch (keyInfo.Key)
				{
					case ConsoleKey.Home:
						return global::A.WLB.B(2257) + 'H';
					case ConsoleKey.End:
						return global::A.WLB.B(2571) + 'w';
				}
			}
			code = '\0';
			if (options.IsVT52KeyMode)
			{
				switch (keyInfo.Key)
				{
					case ConsoleKey.Home:
						return global::A.WLB.B(2556) + 'H';
					case ConsoleKey.End:
						return global::A.WLB.B(2556) + 'E';
					case ConsoleKey.Insert:
						return global::A.WLB.B(2556) + 'L';
					case ConsoleKey.Delete:
						return global::A.WLB.B(2556) + 'M';
					case ConsoleKey.PageUp:
						return global::A.WLB.B(2556) + 'I';
					case ConsoleKey.PageDown:
						return global::A.WLB.B(2556) + 'G';
				}

			}
			else
			{
				if (options.FunctionKeysMode == FunctionKeysMode.Wyse60)
				{
					// With Shift, Home, Insert and Delete send different letters than unshifted;
					// End, PageUp and PageDown are the same either way.
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						switch (keyInfo.Key)
						{
							case ConsoleKey.Home:
								return global::A.WLB.B(2556) + '{';
							case ConsoleKey.End:
								return global::A.WLB.B(2556) + 'T';
							case ConsoleKey.Insert:
								return global::A.WLB.B(2556) + 'Q';
							case ConsoleKey.Delete:
								return global::A.WLB.B(2556) + 'R';
							case ConsoleKey.PageUp:
								return global::A.WLB.B(2556) + 'J';
							case ConsoleKey.PageDown:
								return global::A.WLB.B(2556) + 'K';
						}

					}
					else
					{
						switch (keyInfo.Key)
						{
							case ConsoleKey.Home:
								return global::A.WLB.B(2576);
							case ConsoleKey.End:
								return global::A.WLB.B(2556) + 'T';
							case ConsoleKey.Insert:
								return global::A.WLB.B(2556) + 'E';
							case ConsoleKey.Delete:
								return global::A.WLB.B(2556) + 'W';
							case ConsoleKey.PageUp:
								return global::A.WLB.B(2556) + 'J';
							case ConsoleKey.PageDown:
								return global::A.WLB.B(2556) + 'K';
						}

					}
				}
				else
				{
					if (options.FunctionKeysMode == FunctionKeysMode.Sco)
					{
						switch (keyInfo.Key)
						{
							case ConsoleKey.Home:
								return global::A.WLB.B(2257) + 'H';
							case ConsoleKey.End:
								return global::A.WLB.B(2257) + 'F';
							case ConsoleKey.Insert:
								return global::A.WLB.B(2257) + 'L';
							case ConsoleKey.Delete:
								// In Sco mode Delete returns one of the two backspace strings
								// rather than a tilde sequence.
								return global::A.WLB.B(2510);
							case ConsoleKey.PageUp:
								return global::A.WLB.B(2257) + 'I';
							case ConsoleKey.PageDown:
								return global::A.WLB.B(2257) + 'G';
						}

					}
					else
					{
						if (options.FunctionKeysMode == FunctionKeysMode.DEC)
						{
							// DEC mode overrides only Home and End; Insert, Delete, PageUp and
							// PageDown take the default digits below.
							switch (keyInfo.Key)
							{
								case ConsoleKey.Home:
									return global::A.WLB.B(2257) + 'H';
								case ConsoleKey.End:
									return global::A.WLB.B(2257) + 'F';
							}
						}
						else
						{
							if (options.FunctionKeysMode == FunctionKeysMode.VT400)
							{
								// VT400 sets its own digit instead of returning, so the shared
								// tilde format builds its result: Home becomes WLB.B(2257) + "2~"
								// instead of the default "1~".
								switch (keyInfo.Key)
								{
									case ConsoleKey.Home:
										code = '2';
										break;
									case ConsoleKey.End:
										code = '5';
										break;
									case ConsoleKey.Insert:
										code = '1';
										break;
									case ConsoleKey.Delete:
										code = '4';
										break;
									case ConsoleKey.PageUp:
										code = '3';
										break;
									case ConsoleKey.PageDown:
										code = '6';
										break;
								}

							}
							else
							{
								// HpUx overrides only PageUp and PageDown; Home, End, Insert and
								// Delete take the default digits.
								if (options.FunctionKeysMode == FunctionKeysMode.HpUx)
								{
									switch (keyInfo.Key)
									{
										case ConsoleKey.PageUp:
											return global::A.WLB.B(2571) + 'Q';
										case ConsoleKey.PageDown:
											return global::A.WLB.B(2571) + 'S';
									}
								}
							}
						}
					}
				}
			}
			// Default table, for example Delete gives code '3' and the result WLB.B(2257) + "3~".
			if (code == '\0')
			{
				switch (keyInfo.Key)
				{
					case ConsoleKey.Home:
						code = '1';
						break;
					case ConsoleKey.End:
						code = '4';
						break;
					case ConsoleKey.Insert:
						code = '2';
						break;
					case ConsoleKey.Delete:
						code = '3';
						break;
					case ConsoleKey.PageUp:
						code = '5';
						break;
					case ConsoleKey.PageDown:
						code = '6';
						break;
				}
			}
			return global::A.WLB.B(2257) + code + '~';
		}

		/// <summary>
		/// HpUx, Sco up to F12, Wyse60 up to F16, Pick, and DEC F1 to F4 return inside the first
		/// mode block. Otherwise Shift may renumber the key, some modes return letter-based
		/// sequences, and the rest use the numbered tilde format at the end. offset is still zero
		/// on every path that reaches the later code.
		/// </summary>
		private string GetFunctionKeySequence(ConsoleKeyInfo keyInfo)
		{
			ConsoleKey key = keyInfo.Key;
			int offset = 0;
			string modifierSuffix = "";
			if (options.FunctionKeysMode == FunctionKeysMode.HpUx)
			{
				// HpUx maps only F1 to F12; higher keys give an empty string.
				if (key > ConsoleKey.F12)
				{
					return "";
				}
				// With Control, numbers skip after F4 and F6: Ctrl+F1 gives 23, Ctrl+F5 gives
				// 23+1+4 = 28, Ctrl+F10 gives 23+2+9 = 34. F11 and F12 are first moved down ten
				// keys with no gap added, so Ctrl+F12 gives 23+0+1 = 24.
				if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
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
						key = (ConsoleKey)((int)key - 10);
					}
					return global::A.WLB.B(2257) + (23 + offset + (int)key - (int)ConsoleKey.F1) + '~';
				}
				else
				{
					// Without Control, gaps at F6, F10 and F12 give F1 = 17, F6 = 17+1+5 = 23, F10
					// = 17+2+9 = 28, F12 = 17+3+11 = 31; the int is appended as decimal text
					// before '~'.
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
					return global::A.WLB.B(2257) + (17 + offset + (int)key - (int)ConsoleKey.F1) + '~';
				}
			}
			if (options.FunctionKeysMode == FunctionKeysMode.Sco)
			{
				if (key <= ConsoleKey.F12)
				{
					// Index 0 to 11 for F1 to F12, plus 12 for Shift and 24 for Control, picks one
					// character of WLB.B(2579); Shift+Control+F12 reaches 11+12+24 = 47. Sco keys
					// above F12 go on to the shared code.
					offset = ((int)key - (int)ConsoleKey.F1);
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						offset += 12;
					}
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
					{
						offset += 24;
					}

					return global::A.WLB.B(2257) + global::A.WLB.B(2579)[offset];
				}
			}
			else
			{
				if ((options.FunctionKeysMode == FunctionKeysMode.DEC) || (options.FunctionKeysMode == FunctionKeysMode.ScoAlternative))
				{
					// modifierCode is 1 plus 1 for Shift, 2 for Alt and 4 for Control: Shift gives
					// 2, Alt 3, Shift+Alt 2-1+3 = 4, Control 5, all three 8. The decrement keeps
					// the base 1 from being counted twice; zero means no suffix.
					int modifierCode = 0;
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
					{
						modifierCode += 2;
					}
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Alt))
					{
						if (modifierCode > 0)
						{
							modifierCode--;
						}
						modifierCode += 3;
					}
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
					{
						if (modifierCode > 0)
						{
							modifierCode--;
						}
						modifierCode += 5;
					}
					if (modifierCode > 0)
					{
						modifierSuffix = global::A.WLB.B(2676) + modifierCode;
					}
					// DEC F1 to F4 return letters 'P' to 'S' with the suffix; ScoAlternative, and
					// DEC F5 and up, carry modifierSuffix to the tilde format at the end, where it
					// goes before '~'.
					if ((options.FunctionKeysMode == FunctionKeysMode.DEC) && (key <= ConsoleKey.F4))
					{
						return global::A.WLB.B(2571) + (char)('P' + (key - ConsoleKey.F1)) + modifierSuffix;
					}
				}
				else
				{
					if (options.FunctionKeysMode == FunctionKeysMode.Wyse60)
					{
						// Wyse60 covers F1 to F16 with a letter counted from '@' unshifted (F2
						// gives 'A') or from '`' with Shift, formatted with Soh and Cr; F17 to F20
						// go on to the shared code.
						if (key <= ConsoleKey.F16)
						{
							if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
							{
								return String.Format(global::A.WLB.B(2679), Soh, (char)('`' + (key - ConsoleKey.F1)), Cr);
							}
							else
							{
								return String.Format(global::A.WLB.B(2679), Soh, (char)('@' + (key - ConsoleKey.F1)), Cr);
							}
						}

					}
					else
					{
						if (options.FunctionKeysMode == FunctionKeysMode.Pick)
						{
							// Pick has one table for unshifted F1 to F12 and a second for shifted
							// F1 to F12, which F13 to F20 share with F3 to F10, so F13 returns the
							// same string as Shift+F3; every F1 to F20 key returns here.
							if (key >= ConsoleKey.F1 && key <= ConsoleKey.F12)
							{
								if (!HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
								{

									switch (key)
									{
										case ConsoleKey.F1:
											return global::A.WLB.B(2698);
										case ConsoleKey.F2:
											return global::A.WLB.B(2703);
										case ConsoleKey.F3:
											return global::A.WLB.B(2708);
										case ConsoleKey.F4:
											return global::A.WLB.B(2713);
										case ConsoleKey.F5:
											return global::A.WLB.B(2718);
										case ConsoleKey.F6:
											return global::A.WLB.B(2723);
										case ConsoleKey.F7:
											return global::A.WLB.B(2728);
										case ConsoleKey.F8:
											return global::A.WLB.B(2733);
										case ConsoleKey.F9:
											return global::A.WLB.B(2738);
										case ConsoleKey.F10:
											return global::A.WLB.B(2743);
										case ConsoleKey.F11:
											return global::A.WLB.B(2748);
										case ConsoleKey.F12:
											return global::A.WLB.B(2753);
									}
								}
							}
							switch (key)
							{
								case ConsoleKey.F1:
									return global::A.WLB.B(2758);
								case ConsoleKey.F2:
									return global::A.WLB.B(2763);
								case ConsoleKey.F3:
								case ConsoleKey.F13:
									return global::A.WLB.B(2768);
								case ConsoleKey.F4:
								case ConsoleKey.F14:
									return global::A.WLB.B(2773);
								case ConsoleKey.F5:
								case ConsoleKey.F15:
									return global::A.WLB.B(2778);
								case ConsoleKey.F6:
								case ConsoleKey.F16:
									return global::A.WLB.B(2783);
								case ConsoleKey.F7:
								case ConsoleKey.F17:
									return global::A.WLB.B(2788);
								case ConsoleKey.F8:
								case ConsoleKey.F18:
									return global::A.WLB.B(2793);
								case ConsoleKey.F9:
								case ConsoleKey.F19:
									return global::A.WLB.B(2798);
								case ConsoleKey.F10:
								case ConsoleKey.F20:
									return global::A.WLB.B(2803);
								case ConsoleKey.F11:
									return global::A.WLB.B(2808);
								case ConsoleKey.F12:
									return global::A.WLB.B(2813);
							}
						}
					}
				}

			}
			// LinuxAlternative gives an empty string for Control; Shift moves F1 to F8 up twelve
			// keys (Shift+F1 becomes F13) and gives an empty string for Shift+F9 and above.
			if (options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative)
			{
				if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Control))
				{
					return "";
				}
				if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift))
				{
					if (key <= ConsoleKey.F8)
					{
						key = (ConsoleKey)((int)key + 12);
					}
					else
					{
						return "";
					}
				}
			}
			else
			{
				// Other modes move Shift+F1 to F10 up ten keys (Shift+F1 becomes F11) only when no
				// modifier suffix was built, so DEC and ScoAlternative keep the key and carry
				// Shift in the suffix.
				if (modifierSuffix.Length == 0)
				{
					if (HasModifier(keyInfo.Modifiers, ConsoleModifiers.Shift) && key >= ConsoleKey.F1 && key <= ConsoleKey.F10)
					{
						key = (ConsoleKey)((int)key + 10);
					}
				}
			}

			// This runs after the Shift renumbering, so in CommonAlternative Shift+F1 is already
			// F11 and falls to the tilde format.
			if (options.FunctionKeysMode == FunctionKeysMode.CommonAlternative)
			{
				if (key == ConsoleKey.F10)
				{
					return global::A.WLB.B(2556) + '0';
				}
				if (key >= ConsoleKey.F1 && key <= ConsoleKey.F9)
				{
					// F1 to F9 become ESC followed by the digit characters 1 to 9.
					return global::A.WLB.B(2556) + (char)('1' + (key - ConsoleKey.F1));
				}
			}
			else
			{
				// Covers F1 to F12 after renumbering: F1 gives 'P' and F12 gives 'P'+11 = '['.
				// VT100Plus uses the WLB.B(2571) prefix and VT52 key mode the WLB.B(2556) one.
				if ((options.FunctionKeysMode == FunctionKeysMode.VT100Plus) || options.IsVT52KeyMode)
				{
					if (key <= ConsoleKey.F12)
					{
						if (options.FunctionKeysMode == FunctionKeysMode.VT100Plus)
						{
							return global::A.WLB.B(2571) + (char)('P' + (key - ConsoleKey.F1 - offset));
						}
						return global::A.WLB.B(2556) + (char)('P' + (key - ConsoleKey.F1 - offset));
					}

				}
				// Linux and LinuxAlternative send F1 to F5 as WLB.B(2257) + '[' + 'A' to 'E';
				// higher keys, including shifted keys renumbered above, use the tilde format.
				if ((options.FunctionKeysMode == FunctionKeysMode.Linux) || (options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative))
				{
					if (key <= ConsoleKey.F5)
					{
						return global::A.WLB.B(2257) + '[' + (char)('A' + (key - ConsoleKey.F1));
					}
				}
				if (options.FunctionKeysMode == FunctionKeysMode.XtermR6 && key <= ConsoleKey.F4)
				{
					return global::A.WLB.B(2571) + (char)('P' + (key - ConsoleKey.F1));
				}

			}
			// Gaps after F5, F10, F14 and F16 give F1 = 11, F6 = 11+1+5 = 17, F11 = 11+2+10 = 23,
			// F15 = 11+3+14 = 28, F17 = 11+4+16 = 31, F20 = 34; any modifierSuffix goes between
			// the number and '~'.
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
				return global::A.WLB.B(2257) + (11 + offset + (int)key - (int)ConsoleKey.F1) + modifierSuffix + '~';
			}
			return "";
		}

	}

}
