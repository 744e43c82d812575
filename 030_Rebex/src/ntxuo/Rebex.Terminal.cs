/*
 * Turns console keystrokes and pasted text into the character sequences a remote terminal expects,
 * driven by the TerminalOptions set through igzag. srksu rewrites line ends and DEL in plain text.
 * subtl handles single keys: xterm terminals first try options.txjeg, F1..F20 go to
 * GetFunctionKeySequence, Pick mode has its own cursor and editing codes, and every other key goes
 * through a switch. That switch builds cursor keys from GetCursorKeyPrefix and editing keys from
 * GetEditingKeySequence, and ApplyControl turns Ctrl combinations into control characters.
 * ApplyAltPrefix adds the final ESC for Alt. Every result depends on the options in force at the
 * moment of the call.
 */
using System;
using System.Text;
using ntxuo;

namespace ntxuo
{
    //--------------------------------------------------------------------------
    // Converts Console keys to Terminal sequences
    //--------------------------------------------------------------------------
    class yhmpg : yqwpu
    {
        //--------------------------------------------------------------------------

        private const String ScoKeySuffixes = "MNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@[\\]^_`{";

        // escape
        private const String Esc = "\x1b";

        // control sequence introducer
        private const String Csi = "\x1b" + "[";

        // operating system command
        private const String Osc = "\x1b" + "]";

        // SS3 = single shift 3 
        private const String Ss3 = "\x1b" + "O";

        // backspace
        private const String Bs = "\x0008";

        // del
        private const String Del = "\x007F";

        // ASCII control characters constants
        private const char Nul = '\0';
        /// <summary>
        /// Soh and Cr frame the Wyse60 function-key codes, and Cr also marks carriage returns in
        /// srksu.
        /// </summary>
        private const char Soh = '\x0001';
        private const char Cr = '\x000D';
        private const char Dc1 = '\x0011';
        private const char DelChar = '\x007F';

        // indicates a dead key
        internal const char mjzde = '\uFFFF';

        //--------------------------------------------------------------------------
        // Terminal options

        private Rebex.TerminalEmulation.TerminalOptions options;

        /// <summary>
        /// Every conversion reads these options, and the setter rejects null so that later calls
        /// never read options through a null reference.
        /// </summary>
        public Rebex.TerminalEmulation.TerminalOptions igzag
        {
            get
            {
                return options;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                options = value;
            }
        }

        //--------------------------------------------------------------------------
        // Converts a string into text suitable for sending to the terminal.
        // replaces standalone CR or LF with Enter sequence
        // replaces standalone DEL with Backspace / DEL sequence

        public String srksu(String text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            // The Enter sequence and the backspace replacement are resolved once per call.
            // ForceNondestructiveBackspace selects BS (0x08), otherwise DEL is sent.
            String enter = options.zueap();
            String backspace = options.ForceNondestructiveBackspace ? Bs : Del;

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == Cr) // \r
                {
                    builder.Append(enter);
                    continue;
                }

                if (text[i] == '\n')
                {
                    // A CR LF pair yields one Enter sequence because the LF after a CR is dropped.
                    // For example, "a\r\nb" becomes "a" + enter + "b". LF followed by CR still
                    // yields two Enter sequences.
                    if (i > 0 && text[i - 1] == Cr)
                    {
                        continue;
                    }

                    builder.Append(enter);
                    continue;
                }

                // Code 127 is DEL. It becomes BS or DEL according to the choice made above, and
                // all other characters are copied unchanged.
                if (text[i] == 127)
                {
                    builder.Append(backspace);
                    continue;
                }

                builder.Append(text[i]);
            }

            return builder.ToString();
        }

        //--------------------------------------------------------------------------
        // Converts a ConsoleKeyInfo structure into a terminal sequence

        public String subtl(ConsoleKeyInfo key)
        {
            // For xterm terminals, options.txjeg gets the first chance at every key. A null result
            // falls through to the generic mapping below.
            Rebex.TerminalEmulation.TerminalType terminalType = options.TerminalType;

            if (terminalType == Rebex.TerminalEmulation.TerminalType.Xterm)
            {
                String sequence = options.txjeg(key.Key, key.Modifiers);

                if (sequence != null)
                {
                    return sequence;
                }
            }

            // ConsoleKey.F1 to F20 are consecutive enum values, so one range test sends all twenty
            // keys to GetFunctionKeySequence. This happens before the Pick check, so Pick function
            // keys are handled there too.
            if ((int)key.Key >= (int)ConsoleKey.F1 && (int)key.Key <= (int)ConsoleKey.F20)
            {
                return GetFunctionKeySequence(key);
            }


            // In Pick mode these ten keys return fixed codes and skip the Alt prefix. Keys not
            // listed fall through to the general switch.
            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Pick)
            {
                switch (key.Key)
                {
                    case ConsoleKey.Home: return "\xE085";
                    case ConsoleKey.End: return "\xE086";
                    case ConsoleKey.Insert: return "\xE083";
                    case ConsoleKey.Delete: return "\xE084";
                    case ConsoleKey.PageUp: return "\xE087";
                    case ConsoleKey.PageDown: return "\xE088";
                    case ConsoleKey.UpArrow: return "\x001A";
                    case ConsoleKey.DownArrow: return "\x000B";
                    case ConsoleKey.RightArrow: return "\x0006";
                    case ConsoleKey.LeftArrow: return "\x0015";
                }
            }

            switch (key.Key)
            {
                case ConsoleKey.Enter:
                    // Enter uses the same options.zueap() sequence as srksu, with ESC added when
                    // Alt is held.
                    return ApplyAltPrefix(key.Modifiers, options.zueap());

                case ConsoleKey.Tab:
                    if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                    {
                        // Shift+Tab returns the back-tab sequence and ignores Alt. Plain Tab is a
                        // bare HT.
                        return "\x001B[Z"; // Esc [ Z = shift + tab = back tab
                    }

                    return "\t"; // Tab

                case ConsoleKey.Backspace:
                    // The ^ binds tighter than ?:, so Shift flips the configured choice. With the
                    // Del setting, Backspace sends DEL and Shift+Backspace sends BS. With the
                    // other setting it is the reverse.
                    return ApplyAltPrefix(key.Modifiers, (options.BackspaceSequence == Rebex.TerminalEmulation.BackspaceSequence.Del) ^ (HasModifier(key.Modifiers, ConsoleModifiers.Shift)) ? Del : Bs);

                case ConsoleKey.Escape:
                    // Escape ignores all modifiers and never gets a second ESC for Alt.
                    return Esc;

                case ConsoleKey.PageUp:
                case ConsoleKey.PageDown:
                case ConsoleKey.End:
                case ConsoleKey.Home:
                case ConsoleKey.Insert:
                case ConsoleKey.Delete:
                    return ApplyAltPrefix(key.Modifiers, GetEditingKeySequence(key));

                case ConsoleKey.UpArrow:
                    // The final letter is appended to the mode-dependent prefix. Up gives "ESC [
                    // A" normally, "ESC O A" when options.kwaol is set or Shift or Ctrl is held,
                    // and "ESC A" when options.rcfzc is set.
                    return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'A');

                case ConsoleKey.DownArrow:
                    return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'B');

                case ConsoleKey.RightArrow:
                    return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'C');

                case ConsoleKey.LeftArrow:
                    return ApplyAltPrefix(key.Modifiers, GetCursorKeyPrefix(key.Modifiers) + 'D');

                default:

                    char character = key.KeyChar;
                    if (character == '\uFFFF')
                    {
                        if ((key.Key >= ConsoleKey.A && key.Key <= ConsoleKey.Z) || (key.Key >= ConsoleKey.D0 && key.Key <= ConsoleKey.D9))
                        {
                            character = (char)key.Key;
                        }
                        else if (key.Key == ConsoleKey.Spacebar)
                        {
                            character = ' ';
                        }
                    }

                    character = ApplyControl(key.Modifiers, character);
                    if (character == mjzde)
                    {
                        return String.Empty; // this is a dead key (same as an empty string)
                    }

                    return ApplyAltPrefix(key.Modifiers, character.ToString());
            }
        }

        //--------------------------------------------------------------------------
        // converts the given modifier/character combination into an escape sequence

        private String ApplyAltPrefix(ConsoleModifiers modifiers, String character)
        {
            // these terminal types don't prefix Alt-modified keys with ESC
            Rebex.TerminalEmulation.TerminalType terminalType = options.TerminalType;
            // For Ansi and VT52 terminal types, Alt is ignored and the sequence is returned
            // unchanged.
            bool ctrl = (terminalType == Rebex.TerminalEmulation.TerminalType.Ansi || options.TerminalType == Rebex.TerminalEmulation.TerminalType.VT52);

            if (ctrl || (!HasModifier(modifiers, ConsoleModifiers.Alt)))
            {
                return character;
            }

            // Alt is encoded as a leading ESC. For example, Alt+x sends "\x1bx" and Alt+Up sends
            // ESC followed by the full cursor sequence.
            return Esc + character;
        }


        //--------------------------------------------------------------------------
        // applies the Control modifier to the given character

        private char ApplyControl(ConsoleModifiers modifiers, char ch)
        {
            if (!HasModifier(modifiers, ConsoleModifiers.Control))
            {
                return ch;
            }

            return gnxdc(ch);
        }

        //--------------------------------------------------------------------------
        // ctrl+something (physical layout US)
        // and
        // ctrl+shift+something (physical layout US)

        internal static char gnxdc(char ch)
        {
            // ctrl+2 -> NUL
            // ctrl+3 -> ESC
            // ctrl+4 -> FS
            // ctrl+5 -> GS
            // ctrl+6 -> RS
            // ctrl+7 -> US
            // ctrl+8 -> DEL
            // ctrl+0, ctrl+1, ctrl+9 -> dead key
            for (int index = 0; index < bostp.Length; index++)
            {
                // (char)48 + index is an int equal to '0' + index, so the digits '0'..'9' index
                // bostp. For example, '3' gives 27 (ESC) and '8' gives 0x7F. The mjzde entries for
                // '0', '1' and '9' make subtl return an empty string.
                if (ch == ((char)48 + index))
                {
                    return bostp[index];
                }
            }

            // ctrl+a/A -> SOH
            // ctrl+b/B -> STX
            // ctrl+c/C -> ETX
            // ctrl+d/D -> EOT
            // ctrl+e/E -> ENQ
            // ctrl+f/F -> ACK
            // ctrl+g/G -> BEL
            // ctrl+h/H -> BS
            // ctrl+i/I -> HT
            // ctrl+j/J -> LF
            // ctrl+k/K -> VT
            if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))
            {
                // Clearing bits 0x60 maps both cases of a letter to the same control code. For
                // example, 'c' (0x63) and 'C' (0x43) both give 0x03.
                return (char)(ch & ~0x60);
            }

            // Characters other than digits and ASCII letters are returned unchanged, so Ctrl has
            // no effect on them.
            return ch;
        }

        //--------------------------------------------------------------------------
        // prefix of the cursor key sequences

        private String GetCursorKeyPrefix(ConsoleModifiers modifiers)
        {
            // VT52 mode
            if (options.rcfzc)
            {
                return Esc;
            }

            // The combined mask matches when either Shift or Ctrl is held, so Ctrl+Right gives
            // "ESC O C" even in normal cursor mode. VT52 mode is tested first and takes
            // precedence.
            if (options.kwaol || HasModifier(modifiers, (ConsoleModifiers.Shift | ConsoleModifiers.Control)))
            {
                return Ss3;
            }

            return Csi;
        }

        //--------------------------------------------------------------------------

        private static bool HasModifier(ConsoleModifiers modifiers, ConsoleModifiers modifier)
        {
            // True when any bit of the mask is set in modifiers. A combined mask therefore tests
            // for "any of", not "all of".
            return (uint)((int)modifiers & (int)modifier) > 0u;
        }

        //--------------------------------------------------------------------------
        // for keys like End, Home, PageUp, PageDown, Insert, Delete

        private String GetEditingKeySequence(ConsoleKeyInfo key)
        {
            // When options.qgrhv is set, Home and End get fixed sequences before any terminal mode
            // is considered. The other four keys continue below.
            if (options.qgrhv)
            {
                // Home == ESC [ H
                if (key.Key == ConsoleKey.Home)
                {
                    return Csi + 'H';
                }

                // End == ESC O w
                if (key.Key == ConsoleKey.End)
                {
                    return Ss3 + 'w';
                }
            }

            // Only the VT400 branch sets code. A nonzero code short-circuits to "ESC [ code ~"
            // below, and otherwise the generic table fills code.
            char code = '\0';

            // options.rcfzc is tested before FunctionKeysMode, so this branch wins for every mode.
            // It covers all six keys subtl passes in, so it always returns.
            if (options.rcfzc)
            {
                // VT52 identifies these keys only
                switch (key.Key)
                {
                    // Home = ESC H
                    case ConsoleKey.Home: return Esc + 'H';
                    // End = ESC E
                    case ConsoleKey.End: return Esc + 'E';
                    // Insert = ESC L
                    case ConsoleKey.Insert: return Esc + 'L';
                    // Delete = ESC M
                    case ConsoleKey.Delete: return Esc + 'M';
                    // PageUp = ESC I
                    case ConsoleKey.PageUp: return Esc + 'I';
                    // PageDown = ESC G
                    case ConsoleKey.PageDown: return Esc + 'G';
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Wyse60)
            {
                // Wyse60 returns for all six keys, with different Home, Insert and Delete codes
                // when Shift is held. PageUp and PageDown are the same either way.
                if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                {
                    switch (key.Key)
                    {
                        // Home == ESC {
                        case ConsoleKey.Home: return Esc + "{";
                        // End == ESC T
                        case ConsoleKey.End: return Esc + 'T';
                        // Insert == ESC Q
                        case ConsoleKey.Insert: return Esc + 'Q';
                        // Delete == ESC R
                        case ConsoleKey.Delete: return Esc + 'R';
                        // PageUp == ESC J 
                        case ConsoleKey.PageUp: return Esc + 'J';
                        // PageDown == ESC K
                        case ConsoleKey.PageDown: return Esc + 'K';
                    }
                }
                else
                {
                    switch (key.Key)
                    {
                        // Home = RS, no ESC
                        case ConsoleKey.Home: return "\x001E";
                        // End = ESC T
                        case ConsoleKey.End: return Esc + 'T';
                        // Insert = ESC E
                        case ConsoleKey.Insert: return Esc + 'E';
                        // Delete = ESC W
                        case ConsoleKey.Delete: return Esc + 'W';
                        // PageUp == ESC J
                        case ConsoleKey.PageUp: return Esc + 'J';
                        // PageDown == ESC K
                        case ConsoleKey.PageDown: return Esc + 'K';
                    }
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Sco)
            {
                switch (key.Key)
                {
                    // Home == ESC [H
                    case ConsoleKey.Home: return Csi + 'H';
                    // End == ESC [F
                    case ConsoleKey.End: return Csi + 'F';
                    // Insert == ESC [L
                    case ConsoleKey.Insert: return Csi + 'L';
                    // Delete == DEL
                    case ConsoleKey.Delete: return "\x7F";
                    // PageUp == ESC [I
                    case ConsoleKey.PageUp: return Csi + 'I';
                    // PageDown == ESC [G
                    case ConsoleKey.PageDown: return Csi + 'G';
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Xterm)
            {
                // In Xterm mode only Home and End differ. Insert, Delete, PageUp and PageDown fall
                // to the generic table.
                switch (key.Key)
                {
                    // Home == ESC [H
                    case ConsoleKey.Home: return Csi + 'H';
                    // End == ESC [F
                    case ConsoleKey.End: return Csi + 'F';
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.VT400)
            {
                // VT400 numbers the keys differently from the generic table. For example, Home
                // gives "ESC [2~" here but "ESC [1~" in the generic table.
                switch (key.Key)
                {
                    // '~' is mandatory for VT400 mode
                    // Home == ESC [2~
                    case ConsoleKey.Home: code = '2'; break;
                    // End == ESC [5~
                    case ConsoleKey.End: code = '5'; break;
                    // Insert == ESC [1~
                    case ConsoleKey.Insert: code = '1'; break;
                    // Delete == ESC [4~
                    case ConsoleKey.Delete: code = '4'; break;
                    // NextScreen == PageUp = ESC [3~
                    case ConsoleKey.PageUp: code = '3'; break;
                    // PreviousScreen = PageDown = ESC [6~
                    case ConsoleKey.PageDown: code = '6'; break;
                }
            }

            // HpUx changes only PageUp and PageDown to SS3 sequences. Its other editing keys use
            // the generic table.
            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.HpUx)
            {
                switch (key.Key)
                {
                    // NextScreen == PageUp = ESC O Q
                    case ConsoleKey.PageUp: return Ss3 + 'Q';
                    // PreviousScreen = PageDown = ESC O S
                    case ConsoleKey.PageDown: return Ss3 + 'S';
                }
            }

            if (code != '\0')
            {
                return Csi + code + '~';
            }

            // The generic table, used by modes with no override for this key. For example, Insert
            // gives "ESC [2~" and End gives "ESC [4~".
            switch (key.Key)
            {
                // NextScreen == PageUp =  ESC [5~
                case ConsoleKey.PageUp: code = '5'; break;
                // PreviousScreen = PageDown = ESC [6~
                case ConsoleKey.PageDown: code = '6'; break;
                // Insert = ESC [2~
                case ConsoleKey.Insert: code = '2'; break;
                // Delete = ESC [3~
                case ConsoleKey.Delete: code = '3'; break;
                // Home = ESC [1~
                case ConsoleKey.Home: code = '1'; break;
                // End == ESC [4~
                case ConsoleKey.End: code = '4'; break;
            }

            return Csi + code + '~';
        }

        //--------------------------------------------------------------------------
        // function keys F1 to F20

        private String GetFunctionKeySequence(ConsoleKeyInfo key)
        {
            // the key may be remapped below, the original key info stays untouched
            ConsoleKey functionKey = key.Key;

            // offset accumulates gaps in the numeric key codes. packet holds the ";n" modifier
            // parameter used by the Xterm and ScoAlternative modes.
            int offset = 0;
            String packet = "";

            // HpUx handles F1..F12 completely and returns. F13 and above return an empty string.
            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.HpUx)
            {
                if (((int)functionKey) <= (int)ConsoleKey.F12)
                {
                    if (HasModifier(key.Modifiers, ConsoleModifiers.Control))
                    {
                        if ((int)functionKey <= (int)ConsoleKey.F10)
                        {
                            // With Ctrl, the numbering skips after F4 and F6. For example, Ctrl+F1
                            // gives 23 and Ctrl+F5 gives 23+1+4 = 28, so "ESC [28~".
                            if ((int)functionKey >= (int)ConsoleKey.F5) { offset++; }
                            if ((int)functionKey >= (int)ConsoleKey.F7) { offset++; }
                        }
                        else
                        {
                            functionKey = (ConsoleKey)((int)functionKey - 10);
                        }

                        return Csi + (23 + offset + ((int)functionKey) - (int)ConsoleKey.F1) + '~';
                    }
                    else
                    {
                        // Without Ctrl the base is 17 and numbers are skipped before F6, F10 and
                        // F12. For example, F6 gives 17+1+5 = 23 and F12 gives 17+3+11 = 31.
                        if ((int)functionKey >= (int)ConsoleKey.F6) { offset++; }
                        if ((int)functionKey >= (int)ConsoleKey.F10) { offset++; }

                        if ((int)functionKey >= (int)ConsoleKey.F12)
                        {
                            offset++;
                        }

                        return Csi + (17 + offset + ((int)functionKey) - (int)ConsoleKey.F1) + '~';
                    }
                }
                else
                {
                    return "";
                }

            }

            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Sco)
            {
                if ((int)functionKey <= (int)ConsoleKey.F12)
                {
                    // The offset indexes the 48-character ScoKeySuffixes: 0..11 for plain keys,
                    // plus 12 for Shift and 24 for Ctrl, with both giving 36..47. For example,
                    // Shift+F2 gives index 13, so "ESC [Z". F13 and above skip this block and fall
                    // through to the later rules.
                    offset = (int)functionKey - (int)ConsoleKey.F1;

                    if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                    {
                        offset += 12;
                    }

                    if (HasModifier(key.Modifiers, ConsoleModifiers.Control))
                    {
                        offset += 24;
                    }

                    return Csi + ScoKeySuffixes[offset];
                }
            }
            else if ((options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Xterm) || (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.ScoAlternative))
            {
                // The modifier parameter works out to 2 for Shift, 3 for Alt and 5 for Ctrl. Each
                // extra modifier first subtracts one. Shift+Alt gives 4, Shift+Ctrl 6, Alt+Ctrl 7
                // and all three 8, while no modifier leaves packet empty.
                int modifierCode = 0;

                if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                {
                    modifierCode += 2;
                }

                if (HasModifier(key.Modifiers, ConsoleModifiers.Alt))
                {
                    if (modifierCode > 0)
                    {
                        modifierCode--;
                    }

                    modifierCode += 3;
                }

                if (HasModifier(key.Modifiers, ConsoleModifiers.Control))
                {
                    if (modifierCode > 0)
                    {
                        modifierCode--;
                    }

                    modifierCode += 5;
                }

                if (modifierCode > 0)
                {
                    packet = ';' + modifierCode.ToString();
                }

                // Xterm F1..F4 use SS3 plus 'P'..'S' followed by the parameter, so Shift+F1 gives
                // "ESC O P;2". Other keys get the parameter inserted before '~' at the end.
                if ((options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Xterm) && (((int)functionKey) <= (int)ConsoleKey.F4))
                {
                    return Ss3 + (char)(80 + ((int)functionKey) - (int)ConsoleKey.F1) + packet;
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Wyse60)
            {
                // Wyse60 F1..F16 send SOH, a key character and CR. The key character counts up
                // from 64 ('@') unshifted or from 96 ('`') with Shift. F17 and above continue
                // below.
                if ((int)functionKey <= (int)ConsoleKey.F16)
                {
                    if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                    {
                        return muvpt.rxbtc("{0}{1}{2}", Soh, (char)(96 + ((int)functionKey) - (int)ConsoleKey.F1), Cr);
                    }
                    else
                    {
                        return muvpt.rxbtc("{0}{1}{2}", Soh, (char)(64 + ((int)functionKey) - (int)ConsoleKey.F1), Cr);
                    }
                }
            }
            else if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Pick)
            {
                // Pick sends SOH pairs for unshifted F1..F12. Shifted keys and F13..F20 use the
                // second table, which covers all twenty keys, so Pick mode always returns here.
                if ((((int)functionKey) >= (int)ConsoleKey.F1) && (((int)functionKey) <= (int)ConsoleKey.F12))
                {
                    if (!HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                    {
                        switch (functionKey)
                        {
                            case ConsoleKey.F1: return "\x0001" + '\x0006';
                            case ConsoleKey.F2: return "\x0001" + '\x0004';
                            case ConsoleKey.F3: return "\x0001" + '\x0003';
                            case ConsoleKey.F4: return "\x0001" + '\x0005';
                            case ConsoleKey.F5: return "\x0001" + '\x0012';
                            case ConsoleKey.F6: return "\x0001" + '\x0017';
                            case ConsoleKey.F7: return "\x0001" + '\x0014';
                            case ConsoleKey.F8: return "\x0001" + '\x000C';
                            case ConsoleKey.F9: return "\x0001" + '\x0009';
                            case ConsoleKey.F10: return "\x0001" + '\x000F';
                            case ConsoleKey.F11: return "\x0001" + '\x0010';
                            case ConsoleKey.F12: return "\x0001" + '\x000E';
                            default:
                                break;
                        }
                    }
                }

                switch (functionKey)
                {
                    case ConsoleKey.F1: return "\x0011" + 'p';
                    case ConsoleKey.F2: return "\x0011" + 'q';
                    case ConsoleKey.F3: return "\x0011" + 'r';
                    case ConsoleKey.F13: return "\x0011" + 'r';
                    case ConsoleKey.F4: return "\x0011" + 's';
                    case ConsoleKey.F14: return "\x0011" + 's';
                    case ConsoleKey.F5: return "\x0011" + 't';
                    case ConsoleKey.F15: return "\x0011" + 't';
                    case ConsoleKey.F6: return "\x0011" + 'u';
                    case ConsoleKey.F16: return "\x0011" + 'u';
                    case ConsoleKey.F7: return "\x0001" + '\x0016';
                    case ConsoleKey.F17: return "\x0001" + '\x0016';
                    case ConsoleKey.F8: return "\x0001" + '\x0002';
                    case ConsoleKey.F18: return "\x0001" + '\x0002';
                    case ConsoleKey.F9: return "\x0001" + '\x0018';
                    case ConsoleKey.F19: return "\x0001" + '\x0018';
                    case ConsoleKey.F10: return "\x0011" + 'y';
                    case ConsoleKey.F20: return "\x0011" + 'y';
                    case ConsoleKey.F11: return "\x0011" + 'z';
                    case ConsoleKey.F12: return "\x0001" + '\x000B';
                    default:
                        break;
                }
            }

            // LinuxAlternative returns nothing for Ctrl. Shift maps F1..F8 onto F13..F20, and
            // Shift with F9 and above returns nothing.
            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.LinuxAlternative)
            {
                if (HasModifier(key.Modifiers, ConsoleModifiers.Control))
                {
                    return "";
                }

                // enables shifted keys emulating
                if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                {
                    if (((int)functionKey) <= ((int)ConsoleKey.F8))
                    {
                        // this is intentional
                        functionKey = (ConsoleKey)((int)functionKey + 12);
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            else if (packet.Length == 0)
            {
                // enables shifted keys emulating
                if (HasModifier(key.Modifiers, ConsoleModifiers.Shift))
                {
                    // When no xterm parameter was built, Shift+F1..F10 are treated as F11..F20.
                    // For example, Shift+F3 becomes F13 and later gives "ESC [25~".
                    if (((int)functionKey) >= ((int)ConsoleKey.F1) && ((int)functionKey) <= ((int)ConsoleKey.F10))
                    {
                        // this is intentional
                        functionKey = (ConsoleKey)((int)functionKey + 10);
                    }
                }
            }

            // CommonAlternative sends ESC plus '1'..'9' for F1..F9 and ESC '0' for F10. F11 and
            // above use the numeric sequence at the end.
            if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.CommonAlternative)
            {
                if (functionKey == ConsoleKey.F10)
                {
                    return Esc + '0';
                }

                if (((int)functionKey) >= ((int)ConsoleKey.F1) && ((int)functionKey) <= ((int)ConsoleKey.F9))
                {
                    // F1..F9 send ESC plus the digit characters '1'..'9'.
                    return Esc + ((char)('1' + ((int)functionKey) - (int)ConsoleKey.F1)).ToString();
                }
            }
            else
            {
                if (
                    options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.VT100Plus ||
                    options.rcfzc)
                {
                    // VT100Plus and VT52 map F1..F12 to 'P' plus the key index, with an SS3 or ESC
                    // prefix. For example, F2 gives "ESC O Q" in VT100Plus.
                    if (((int)functionKey) <= ((int)ConsoleKey.F12))
                    {
                        if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.VT100Plus)
                        {
                            return Ss3 + (((char)(80 + ((int)functionKey) - (int)ConsoleKey.F1 - offset)));
                        }

                        return Esc + (((char)(80 + ((int)functionKey) - (int)ConsoleKey.F1 - offset)));
                    }
                }

                if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.Linux ||
                    options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.LinuxAlternative)
                {
                    // Linux modes send F1..F5 as "ESC [ [" plus 'A'..'E', so F3 gives "ESC [ [C".
                    if (((int)functionKey) <= ((int)ConsoleKey.F5))
                    {
                        return Csi + '[' + (char)(65 + ((int)functionKey) - (int)ConsoleKey.F1);
                    }
                }

                if (options.FunctionKeysMode == Rebex.TerminalEmulation.FunctionKeysMode.XtermR6)
                {
                    // XtermR6 sends F1..F4 as SS3 'P'..'S' without any modifier parameter.
                    if (((int)functionKey) <= (int)ConsoleKey.F4)
                    {
                        return Ss3 + (char)(80 + ((int)functionKey) - (int)ConsoleKey.F1);
                    }
                }

            }

            // These steps make the final codes skip 16, 22, 27 and 30. F1..F5 give 11..15, F6..F10
            // give 17..21, F11..F14 give 23..26, F15..F16 give 28..29, and F17..F20 give 31..34.
            // For example, Xterm Ctrl+F5 gives "ESC [15;5~".
            if (((int)functionKey) >= ((int)ConsoleKey.F6))
            {
                offset++;
            }
            if (((int)functionKey) >= ((int)ConsoleKey.F11))
            {
                offset++;
            }
            if (((int)functionKey) >= ((int)ConsoleKey.F15))
            {
                offset++;
            }
            if (((int)functionKey) >= ((int)ConsoleKey.F17))
            {
                offset++;
            }

            if (((int)functionKey) <= ((int)ConsoleKey.F20))
            {
                return Csi + (11 + offset + ((int)functionKey) - (int)ConsoleKey.F1) + packet + '~';
            }

            return "";
        }

        /// <summary>
        /// bostp is indexed by digit value for gnxdc, and its mjzde entries mark digits with no
        /// control code. nadfr holds at index d the character shown for Shift plus digit d on a US
        /// layout: index 0 is ')' and index 2 is '@'.
        /// </summary>
        internal static readonly char[] bostp = { mjzde, mjzde, '\0', (char)(27), (char)(28), (char)(29), (char)(30), (char)(31), (char)(0x7F), mjzde };
        internal static readonly char[] nadfr = { ')', '!', '@', '#', '$', '%', '^', '&', '*', '(' };

    }
}
