namespace Rebex.TerminalEmulation
{
    internal enum ClearMode {           // terminal cleaning mode
        ScreenOnly = 0,                 // clear screen only
        /// <summary>
        /// Clears the visible screen and the scrollback history.
        /// </summary>
        WithHistory = 1,                // clear screen waith history
        /// <summary>
        /// Scrolls screen content into history instead of erasing it.
        /// </summary>
        MoveToHistory = 2               // move screen to history, do not clear screen
    }

    [System.Flags]
    internal enum TerminalMode : int {  // bitflags
        AutoWrap = 1 << 0,              // automatic wrap at the right margin
        DosWrap = 1 << 1,               // mimic DOS language behavior when wrapping
        VT52 = 1 << 2,              
        CursorKeyApplication = 1 << 3,  // cursor-key application mode
        KeypadApplication = 1 << 4,     // application keypad mode
        KeyboardLocked = 1 << 5         // keyboard locked
    }
}
