/*
 * Converts console key presses and typed or pasted text into the character strings sent to the
 * terminal host, picking sequences according to the TerminalOptions held in the options field.
 * TranslateKey works through the cases in order: a VT52 keypad lookup through the options, then
 * F1..F20 via GetFunctionKeySequence, then Pick-mode overrides, then fixed keys (Enter, Tab,
 * Backspace, Escape, editing keys, arrows), and finally the key's character with Ctrl applied.
 * ApplyAltPrefix, ApplyControl, GetCursorKeyPrefix and GetEditingKeySequence each build one part
 * of the result. The options field is assigned only by the Options setter, so Options must be set
 * before TranslateText or TranslateKey is called.
 */
using System;
using System.Text;

namespace jikdl {
  using Rebex.TerminalEmulation;

  // translates ConsoleKeyInfo's into characters and command sequences
  internal class KeyTranslator : dedbi {
    /// <summary>
    /// Holds 48 characters indexed by an offset: F1..F12 unshifted use 0..11, Shift adds 12 and
    /// Ctrl adds 24, so Shift+Ctrl+F12 reaches 47, the last one. For example Shift+F2 gives
    /// 1+12=13, which is 'Z', so the key sends ESC [ Z.
    /// </summary>
    private const string ScoFunctionKeyChars =
      "MNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@[\\]^_`{";

    /// <summary>
    /// These prefixes are joined with one final character to build sequences: Csi is ESC [ and Ss3
    /// is ESC O.
    /// </summary>
    private const string Esc = "\x1b";
    private const string Csi = "\x1b[";
    private const string Osc = "\x1b]";
    private const string Ss3 = "\x1bO";
    private const string BackspaceString = "\b";
    private const string DeleteString = "\x7f";

    private const char Nul = '\0';
    private const char Soh = '\x01';
    private const char CarriageReturn = '\r';
    private const char Dc1 = '\x11';
    private const char Del = (char)127;

    // char value for keys that should be ignored
    internal const char IgnoredChar = (char) 0xffff;

    // terminal options
    private TerminalOptions options;
    /// <summary>
    /// Every translation reads the options live, so a changed mode takes effect on the next key.
    /// </summary>
    public TerminalOptions Options {
      get {
        return options;
      }

      set {
        if (value == null) {
          throw new ArgumentNullException("value");
        }

        options = value;
      }
    }

    /// <summary>
    /// Indexed by digit value: Ctrl+2 gives NUL, Ctrl+3..7 give 0x1B..0x1F and Ctrl+8 gives DEL.
    /// Ctrl+0, Ctrl+1 and Ctrl+9 give IgnoredChar, which TranslateKey turns into an empty string.
    /// </summary>
    internal static readonly char[] ControlDigitChars =
      { IgnoredChar, IgnoredChar, Nul, '\x1b', '\x1c', '\x1d', '\x1e', '\x1f', Del, IgnoredChar };

    // translates the given character with Ctrl into the ASCII control character
    internal static char ToControlChar(char c) {
      if (c >= '0' && c <= '9') {
        return ControlDigitChars[c - '0'];
      }

      if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) {
        // Keeping only the low five bits maps both cases to 1..26. For example 'c' (0x63) and 'C'
        // (0x43) both become 0x03.
        return (char)(c & '\x1F');
      }

      // Punctuation and all other characters pass through unchanged, even when Ctrl is held.
      return c;
    }

    /// <summary>
    /// Indexed by digit value, so index 2 gives '@' and index 0 gives ')'.
    /// </summary>
    internal static readonly char[] ShiftedDigitChars =
      { ')', '!', '@', '#', '$', '%', '^', '&', '*', '(' };

    // converts the given text into the sequence of key presses,
    // replacing characters (newline) with the control sequences (key presses)
    public string TranslateText(string text) {
      if (text == null) {
        throw new ArgumentNullException("text");
      }

      // This is the same Enter sequence that TranslateKey sends for the Enter key.
      string enterSequence = options.kfiwr();
      // DEL characters in the text become this backspace sequence, or plain BS when nondestructive
      // backspace is forced.
      string backspaceSequence = options.ForceNondestructiveBackspace ? "\b" : "\x7f";

      // ok, work
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < text.Length; i++) {
        if (text[i] == '\r') {
          // carriage return - enter
          sb.Append(enterSequence);
        } else if (text[i] == '\n') {
          // newline - enter
          if (i == 0 || text[i-1] != '\r') {
            // A CR LF pair yields one Enter because the LF is skipped after a CR, while a lone LF
            // still sends Enter. For example "a\r\nb" becomes "a", then Enter, then "b".
            sb.Append(enterSequence);
          }
        } else if (text[i] == '\x7f') {
          // backspace
          sb.Append(backspaceSequence);
        } else {
          // All other characters, including other control characters, are copied unchanged.
          sb.Append(text[i]);
        }
      }

      return sb.ToString();
    }

    public string TranslateKey(ConsoleKeyInfo key) {
      // keypad mode
      TerminalType type = options.TerminalType;
      if (type == TerminalType.VT52) {
        // A null result means this key has no VT52 keypad mapping, so translation continues with
        // the general rules.
        string sequence = options.merlg(key.Key, key.Modifiers);
        if (sequence != null) {
          return sequence;
        }
      }

      // function keys
      if (key.Key >= ConsoleKey.F1 && key.Key <= ConsoleKey.F20) {
        // F1..F20 form one contiguous ConsoleKey range, and GetFunctionKeySequence handles all of
        // their modifiers.
        return GetFunctionKeySequence(key);
      }

      // Pick mode is checked before the general switch, so these keys ignore modifiers. Editing
      // keys send single private-use characters 0xE083..0xE088, and arrows send single control
      // characters.
      if (options.FunctionKeysMode == FunctionKeysMode.Pick) {
        switch (key.Key) {
          // Home, End, Ins, Del, PgUp, PgDn, Up, Down, Right, Left
          case ConsoleKey.Home: return "\xE085";
          case ConsoleKey.End: return "\xE086";
          case ConsoleKey.Insert: return "\xE083";
          case ConsoleKey.Delete: return "\xE084";
          case ConsoleKey.PageUp: return "\xE087";
          case ConsoleKey.PageDown: return "\xE088";
          case ConsoleKey.UpArrow: return "\x1a";
          case ConsoleKey.DownArrow: return "\x0b";
          case ConsoleKey.RightArrow: return "\x06";
          case ConsoleKey.LeftArrow: return "\x15";
        }
      }

      // standalone key send
      switch (key.Key) {
        case ConsoleKey.Enter: return ApplyAltPrefix(key.Modifiers, options.kfiwr());

        case ConsoleKey.Tab:
          if (!HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
            return "\t";
          }

          // Shift+Tab sends CSI Z. Alt never adds an ESC prefix to Tab.
          return "\x1b[Z"; // SHIFT + TAB

        case ConsoleKey.Backspace:
          // The XOR lets Shift invert the configured choice. With the Del setting, plain Backspace
          // sends 0x7F and Shift+Backspace sends BS.
          return ApplyAltPrefix(key.Modifiers,
            (options.BackspaceSequence == BackspaceSequence.Del) ^
            HasModifier(key.Modifiers, ConsoleModifiers.Shift) ? "\x7f" : "\b");

        // Escape ignores all modifiers.
        case ConsoleKey.Escape: return "\x1b";

        case ConsoleKey.PageUp:
        case ConsoleKey.PageDown:
        case ConsoleKey.End:
        case ConsoleKey.Home:
        case ConsoleKey.Insert:
        case ConsoleKey.Delete:
          return ApplyAltPrefix(key.Modifiers, GetEditingKeySequence(key));

        case ConsoleKey.UpArrow:
          // For example Up sends ESC [ A by default, ESC O A when nzmum is set or Shift or Ctrl is
          // held, and ESC A when pateh is set.
          return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'A');

        case ConsoleKey.DownArrow:
          return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'B');

        case ConsoleKey.RightArrow:
          return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'C');

        case ConsoleKey.LeftArrow:
          return
              ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'D');
      }


      // normal key send
      char ch = key.KeyChar;
      if (ch == IgnoredChar) {
        if (key.Key >= ConsoleKey.A && key.Key <= ConsoleKey.Z ||
            key.Key >= ConsoleKey.D0 && key.Key <= ConsoleKey.D9) {
          // The value of a letter or digit ConsoleKey equals its uppercase ASCII code (A is 65, D0
          // is 48), so the character can be recovered from it. Ctrl+letter still works because
          // ToControlChar masks uppercase letters too.
          ch = (char) key.Key;
        } else if (key.Key == ConsoleKey.Spacebar) {
          ch = ' ';
        }
      }

      // Ctrl is applied after that recovery, so Ctrl+1 becomes IgnoredChar and ends as an empty
      // string.
      ch = ApplyControl(key.Modifiers, ch);

      if (ch == IgnoredChar) {
        // A key with no usable character sends nothing, without any Alt prefix.
        return "";
      }

      return ApplyAltPrefix(key.Modifiers, ch.ToString());
    }

    // prefixes the sequence with ESC for the ALT+key combination
    private string ApplyAltPrefix(ConsoleModifiers modifiers, string sequence) {
      TerminalType type = options.TerminalType;
      // WYSE60 and VT52 never get the ESC prefix. In other types Alt+x sends ESC x.
      if (type == TerminalType.WYSE60
          || type == TerminalType.VT52
          || !HasModifier(modifiers, ConsoleModifiers.Alt)) {
        return sequence;
      }

      return "\x1b" + sequence;
    }

    // sends the control character if needed
    private char ApplyControl(ConsoleModifiers modifiers, char c) {
      if ((modifiers & ConsoleModifiers.Control) == 0) {
        return c;
      }

      return ToControlChar(c);
    }

    // returns CSI or ESC/SS3 depending on the mode
    private string GetCursorKeyPrefix(ConsoleModifiers modifiers) {
      // VT52 mode
      if (options.pateh) {
        // pateh takes precedence, giving ESC plus the letter.
        return Esc;
      }

      // The combined mask matches when either Shift or Control is held, because HasModifier tests
      // for any shared bit.
      if (options.nzmum ||
          HasModifier(modifiers, ConsoleModifiers.Shift | ConsoleModifiers.Control)) {
        return Ss3;
      }

      return Csi;
    }

    private static bool HasModifier(ConsoleModifiers modifiers, ConsoleModifiers modifier) {
      // Returns true when any bit of the mask is set. Modifier flags are positive, so the > 0 test
      // works like != 0.
      return (modifiers & modifier) > 0;
    }

    // represents a key whose code differs REGARDING the AF/AK mode
    private string GetEditingKeySequence(ConsoleKeyInfo key) {
      // nuxhi overrides only Home (CSI H) and End (SS3 w), ahead of every mode. Other keys
      // continue below.
      if (options.nuxhi) {
        switch (key.Key) {
        case ConsoleKey.Home:
          return Csi + 'H';
        case ConsoleKey.End:
          return Ss3 + 'w';
        }
      }

      // Holds the digit of the CSI n ~ form; 0 means no mode has chosen one yet.
      char tilde = '\0';

      // vt52
      if (options.pateh) {
        switch (key.Key) {
        case ConsoleKey.Home:
          return Esc + 'H';
        case ConsoleKey.End:
          return Esc + 'E';
        case ConsoleKey.Insert:
          return Esc + 'L';
        case ConsoleKey.Delete:
          return Esc + 'M';
        case ConsoleKey.PageUp:
          return Esc + 'I';
        case ConsoleKey.PageDown:
          return Esc + 'G';
        }
      } else if (options.FunctionKeysMode == FunctionKeysMode.Wyse60) {
        // With Shift, most codes change, but End, PageUp and PageDown send the same codes either
        // way. Unshifted Home sends the single byte 0x1E.
        if (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
          switch (key.Key) {
          case ConsoleKey.Home:
            return Esc + '{';
          case ConsoleKey.End:
            return Esc + 'T';
          case ConsoleKey.Insert:
            return Esc + 'Q';
          case ConsoleKey.Delete:
            return Esc + 'R';
          case ConsoleKey.PageUp:
            return Esc + 'J';
          case ConsoleKey.PageDown:
            return Esc + 'K';
          }
        } else {
          switch (key.Key) {
          case ConsoleKey.Home:
            return "\x1e";
          case ConsoleKey.End:
            return Esc + 'T';
          case ConsoleKey.Insert:
            return Esc + 'E';
          case ConsoleKey.Delete:
            return Esc + 'W';
          case ConsoleKey.PageUp:
            return Esc + 'J';
          case ConsoleKey.PageDown:
            return Esc + 'K';
          }
        }
      } else if (options.FunctionKeysMode == FunctionKeysMode.Sco) {
        switch (key.Key) {
        case ConsoleKey.Home:
          return Csi + 'H';
        case ConsoleKey.End:
          return Csi + 'F';
        case ConsoleKey.Insert:
          return Csi + 'L';
        case ConsoleKey.Delete:
          // Delete sends the DEL byte alone, with no escape prefix.
          return DeleteString;
        case ConsoleKey.PageUp:
          return Csi + 'I';
        case ConsoleKey.PageDown:
          return Csi + 'G';
        }
      } else if (options.FunctionKeysMode == FunctionKeysMode.Xterm) {
        // Xterm overrides only Home and End. Its other editing keys fall to the default tilde
        // digits.
        switch (key.Key) {
        case ConsoleKey.Home:
          return Csi + 'H';
        case ConsoleKey.End:
          return Csi + 'F';
        }
      } else if (options.FunctionKeysMode == FunctionKeysMode.VT400) {
        // VT400 uses its own digits, so for example Home sends ESC [ 2 ~ where the default is ESC
        // [ 1 ~.
        switch (key.Key) {
        case ConsoleKey.Home:
          tilde = '2'; break;
        case ConsoleKey.End:
          tilde = '5'; break;
        case ConsoleKey.Insert:
          tilde = '1'; break;
        case ConsoleKey.Delete:
          tilde = '4'; break;
        case ConsoleKey.PageUp:
          tilde = '3'; break;
        case ConsoleKey.PageDown:
          tilde = '6'; break;
        }
      }

      // This is a separate check, not part of the chain above. HpUx remaps only PageUp and
      // PageDown, and its other keys use the defaults.
      if (options.FunctionKeysMode == FunctionKeysMode.HpUx) {
        switch (key.Key) {
        case ConsoleKey.PageUp:
          return Ss3 + 'Q';
        case ConsoleKey.PageDown:
          return Ss3 + 'S';
        }
      }
      // Default digits: Home 1, Insert 2, Delete 3, End 4, PageUp 5, PageDown 6. For example
      // Delete sends ESC [ 3 ~.
      if (tilde == 0) {
        switch (key.Key) {
        case ConsoleKey.Home:
          tilde = '1'; break;
        case ConsoleKey.End:
          tilde = '4'; break;
        case ConsoleKey.Insert:
          tilde = '2'; break;
        case ConsoleKey.Delete:
          tilde = '3'; break;
        case ConsoleKey.PageUp:
          tilde = '5'; break;
        case ConsoleKey.PageDown:
          tilde = '6'; break;
        }
      }
      return Csi + tilde + '~';
    }

    /// <summary>
    /// The offset counters skip numbers so the generated codes follow the gaps in each mode's
    /// numbering. The suffix carries an xterm modifier code.
    /// </summary>
    private string GetFunctionKeySequence(ConsoleKeyInfo key) {
      ConsoleKey fkey = key.Key;
      string suffix = "";
      int offset = 0;

      if (options.FunctionKeysMode == FunctionKeysMode.HpUx) {
        if (fkey > ConsoleKey.F12) {
          // In HpUx mode, F13 and above send nothing.
          return "";
        }

        if (HasModifier(key.Modifiers, ConsoleModifiers.Control)) {
          // CTRL-Fx
          if (fkey <= ConsoleKey.F10) {
            if (fkey >= ConsoleKey.F5) {
              offset++;
            }
            if (fkey >= ConsoleKey.F7) {
              offset++;
            }
          } else {
            fkey = fkey - 10;
          }
          // Ctrl+F1..F4 give 23..26, Ctrl+F5..F6 give 28..29, and Ctrl+F7..F10 give 31..34.
          // Ctrl+F11 and Ctrl+F12 are moved down by ten, so they send 23 and 24, the same as
          // Ctrl+F1 and Ctrl+F2.
          return Csi + (23 + offset + (fkey - ConsoleKey.F1)) + '~';
        }

        // Fx
        if (fkey >= ConsoleKey.F6) {
          offset++;
        }
        if (fkey >= ConsoleKey.F10) {
          offset++;
        }
        if (fkey >= ConsoleKey.F12) {
          offset++;
        }
        // F1..F5 give 17..21 and F6..F9 give 23..26. F10 and F11 give 28 and 29, and F12 gives 31
        // (17+3+11).
        return Csi + (17 + offset + (fkey - ConsoleKey.F1)) + '~';

      }  else if (options.FunctionKeysMode == FunctionKeysMode.Sco) {
        // Sco keys above F12 leave offset at 0 and fall through to the generic numeric form.
        if (fkey <= ConsoleKey.F12) {
          offset = fkey - ConsoleKey.F1;
          if (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
            offset += 12;
          }
          if (HasModifier(key.Modifiers, ConsoleModifiers.Control)) {
            offset += 24;
          }
          return Csi + ScoFunctionKeyChars[offset];
        }

      }  else if (options.FunctionKeysMode == FunctionKeysMode.Xterm ||
          options.FunctionKeysMode == FunctionKeysMode.ScoAlternative) {
        // The code is 1 plus a bit sum (Shift 1, Alt 2, Ctrl 4). The decrements give Shift+Alt 4,
        // Shift+Ctrl 6, Alt+Ctrl 7 and all three 8. For example Ctrl+F5 ends as ESC [15;5~.
        int modifierCode = 0;
        if (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
          modifierCode += 2;
        }
        if (HasModifier(key.Modifiers, ConsoleModifiers.Alt)) {
          if (modifierCode > 0) {
            modifierCode--;
          }
          modifierCode += 3;
        }
        if (HasModifier(key.Modifiers, ConsoleModifiers.Control)) {
          if (modifierCode > 0) {
            modifierCode--;
          }
          modifierCode += 5;
        }
        if (modifierCode > 0) {
          suffix = ";" + modifierCode;
        }

        if (options.FunctionKeysMode == FunctionKeysMode.Xterm && fkey <= ConsoleKey.F4) {
          // Xterm F1..F4 send SS3 P..S with any suffix appended, so Shift+F1 gives ESC O P;2.
          return Ss3 + (char) (80 + (fkey - ConsoleKey.F1)) + suffix;
        }
      } else if (options.FunctionKeysMode == FunctionKeysMode.Wyse60) {
        if (fkey <= ConsoleKey.F16) {
          if (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
            // The reply is SOH, a key character and CR. F1 gives '@', F16 gives 'O', and Shift
            // moves the characters to start at '`'. F17 and above fall through.
            return (char) 1 + ((char) (96 + (fkey - ConsoleKey.F1)) + "\x0d");
          }

          return (char) 1 + ((char) (64 + (fkey - ConsoleKey.F1)) + "\x0d");
        }

      } else if (options.FunctionKeysMode == FunctionKeysMode.Pick) {
        // Unshifted F1..F12 use SOH pairs. Shifted F1..F12 use the second table, where F13..F20
        // send the same strings as F3..F10 whether or not Shift is held.
        if (fkey >= ConsoleKey.F1 && fkey <= ConsoleKey.F12) {
          if (!HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
            switch (fkey) {
              case ConsoleKey.F1: return "\x01\x06";
              case ConsoleKey.F2: return "\x01\x04";
              case ConsoleKey.F3: return "\x01\x03";
              case ConsoleKey.F4: return "\x01\x05";
              case ConsoleKey.F5: return "\x01\x12";
              case ConsoleKey.F6: return "\x01\x17";
              case ConsoleKey.F7: return "\x01\x14";
              case ConsoleKey.F8: return "\x01\x0c";
              case ConsoleKey.F9: return "\x01\x09";
              case ConsoleKey.F10: return "\x01\x0f";
              case ConsoleKey.F11: return "\x01\x10";
              case ConsoleKey.F12: return "\x01\x0e";
            }
          }
        }

        switch (fkey) {
          case ConsoleKey.F1: return "\x11p";
          case ConsoleKey.F2: return "\x11q";
          case ConsoleKey.F3: case ConsoleKey.F13: return "\x11r";
          case ConsoleKey.F4: case ConsoleKey.F14: return "\x11s";
          case ConsoleKey.F5: case ConsoleKey.F15: return "\x11t";
          case ConsoleKey.F6: case ConsoleKey.F16: return "\x11u";
          case ConsoleKey.F7: case ConsoleKey.F17: return "\x01\x16";
          case ConsoleKey.F8: case ConsoleKey.F18: return "\x01\x02";
          case ConsoleKey.F9: case ConsoleKey.F19: return "\x01\x18";
          case ConsoleKey.F10: case ConsoleKey.F20: return "\x11y";
          case ConsoleKey.F11: return "\x11z";
          case ConsoleKey.F12: return "\x01\x0b";
        }
      }

      // LinuxAlternative sends nothing for Ctrl. Shift+F1..F8 become F13..F20, and Shift on F9 and
      // above sends nothing.
      if (options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative) {
        if (HasModifier(key.Modifiers, ConsoleModifiers.Control)) {
          return "";
        }
        if (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) {
          if (fkey <= ConsoleKey.F8) {
            fkey = (ConsoleKey) ((int) fkey + 12);
          } else {
            return "";
          }
        }
      } else if (suffix.Length == 0 && HasModifier(key.Modifiers, ConsoleModifiers.Shift) &&
        fkey >= ConsoleKey.F1 && fkey <= ConsoleKey.F10) {
        // Outside LinuxAlternative, Shift+F1..F10 become F11..F20 unless an xterm suffix already
        // encodes Shift. For example Shift+F3 becomes F13 and sends ESC [25~.
        fkey = (ConsoleKey) ((int) fkey + 10);
      }
      // Since Shift has already been remapped, Shift+F1 arrives here as F11 and uses the numeric
      // form.
      if (options.FunctionKeysMode == FunctionKeysMode.CommonAlternative) {
        if (fkey == ConsoleKey.F10) {
          // F1..F9 send ESC followed by the digit '1'..'9', and F10 sends ESC '0'. Other
          // keys fall through to the numeric form.
          return "\x1b" + '0';
        }
        if (fkey >= ConsoleKey.F1 && fkey <= ConsoleKey.F9) {
          return "\x1b" + (char) ('1' + (fkey - ConsoleKey.F1));
        }
      } else {
        // offset is still 0 on this path, so F1..F12 map to 'P' through '['. VT100Plus prefixes
        // ESC O, and pateh prefixes ESC alone.
        if (options.FunctionKeysMode == FunctionKeysMode.VT100Plus || options.pateh) {
          if (fkey <= ConsoleKey.F12) {
            if (options.FunctionKeysMode == FunctionKeysMode.VT100Plus) {
              return "\x1bO" + (char) (80 + (fkey - ConsoleKey.F1) - offset);
            } else {
              return "\x1b" + (char) (80 + (fkey - ConsoleKey.F1) - offset);
            }
          }
        }
        if (options.FunctionKeysMode == FunctionKeysMode.Linux || options.FunctionKeysMode == FunctionKeysMode.LinuxAlternative) {
          if (fkey <= ConsoleKey.F5) {
            // F1..F5 send ESC [ [ followed by 'A'..'E'.
            return "\x1b[" + '[' + (char) (65 + (fkey - ConsoleKey.F1));
          }
        }
        if (options.FunctionKeysMode == FunctionKeysMode.XtermR6 &&
          fkey <= ConsoleKey.F4) {
          // XtermR6 F1..F4 send SS3 P..S without any modifier suffix.
          return "\x1bO" + (char) (80 + (fkey - ConsoleKey.F1));
        }
      }

      // Generic numbers: F1..F5 give 11..15, F6..F10 give 17..21, F11..F14 give 23..26, F15..F16
      // give 28..29, and F17..F20 give 31..34. Any suffix goes before the '~'.
      if (fkey >= ConsoleKey.F6) {
        offset++;
      }
      if (fkey >= ConsoleKey.F11) {
        offset++;
      }
      if (fkey >= ConsoleKey.F15) {
        offset++;
      }
      if (fkey >= ConsoleKey.F17) {
        offset++;
      }
      if (fkey <= ConsoleKey.F20) {
        return "\x1b[" + (11 + offset + (fkey - ConsoleKey.F1)) + suffix + '~';
      }

      return "";
    }
  }
}
