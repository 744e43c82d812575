namespace Rebex.TerminalEmulation
{
    internal enum ConsoleBlink {
        None = 0,                
        Slow = 1,                
        Rapid = 2                
    }

    /// <summary>
    /// Bit flags. Styles combine, for example Bold | Underline = 5. Regular means no bits set.
    /// </summary>
    internal enum FontStyle {  // bitflags
        Regular = 0,      
        Bold = 1 << 0,    
        Italic = 1 << 1,  
        Underline = 1 << 2,
        Strikeout = 1 << 3
    }

    internal enum ConsoleBuffer
    {
        Normal = 0,         // normal buffer (scrollable)
        /// <summary>
        /// The alternate buffer keeps no scrollback history.
        /// </summary>
        Alternate = 1       // alternate terminal buffer (not scrollable)
    }

    internal enum ConsoleIntensity {
        Normal = 0,              
        Bold = 1,                
        Faint = 2                
    }

    public enum ConsoleInverse {
        Off = 0,                 
        On = 1                   
    }

    /// <summary>
    /// Protected/UnProtected and Selected/UnSelected share one enum. The same type is used for both
    /// IConsole.Protection and IConsole.Selection.
    /// </summary>
    public enum CellProtection {
        Protected = 0,           
        UnProtected = 1,         
        Selected = 2,            
        UnSelected = 3           
    }

    [System.Flags]
    public enum DAQ {
        /// <summary>
        /// The low three bits hold the input match kind (ANY, GRAPHICS, NUMERICS, ALPHABETICS).
        /// Compare under this mask rather than testing single bits.
        /// </summary>
        DAQ_MATCH_MASK = 0x07,
        DAQ_ANY = 0x00,
        DAQ_GRAPHICS = 0x01,    /* Any ASCII graphics char. */
        DAQ_NUMERICS = 0x02,
        DAQ_ALPHABETICS = 0x04,
        DAQ_PROTECTED = 0x08,   /* Character cannot be deleted or overwritten, and it is not transmitted in UploadArea. */
        DAQ_GUARDED = 0x10,     /* Character is not transmitted by UploadArea. */
        DAQ_RIGHTJUSTIFY = 0x20,/* Right-justify characters. */
        DAQ_HORZ_TABSTOP = 0x40,/* Horizontal tab stop. */
        DAQ_INVISIBLE = 0x80,   /* Character has a color attribute of zero. */
        DAQ_ZEROFILL = 0x100,   /* 0 is filled in from the beginning until the first character typed. */
        DAQ_SPACEFILL = 0x200,  /* Space is filled in from the beginning until the first character is typed. */

        /* Synonyms used by Pro-IV */
        DAQ_0 = 0x00,           /* Table or Sequence lookup: no translation. */
        /// <summary>
        /// 0x18 equals DAQ_PROTECTED | DAQ_GUARDED.
        /// </summary>
        DAQ_1 = 0x18,           /* Character Translation lookup: no translation. */

        /// <summary>
        /// 0xc0 has the same bits as DAQ_HORZ_TABSTOP | DAQ_INVISIBLE, so a flag test cannot tell
        /// them apart.
        /// </summary>
        DAQ_KEYBDONLY = 0xc0    /* Character can only be entered from the keyboard. */
    }
}
