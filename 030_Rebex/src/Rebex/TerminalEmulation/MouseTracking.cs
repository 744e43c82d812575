using System;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Enumeration of mouse tracking features.
    /// </summary>
    [Flags]
    internal enum MouseButtonStatus
    {
        None = 0,
        Left = 1 << 0,
        Right = 1 << 1,
        Middle = 1 << 2,
        /// <summary>
        /// All = 7, every button bit set.
        /// </summary>
        All = Left | Right | Middle
    }

    internal enum MouseEventStatus
    {
        Pressed = 0,
        Released = 1,
        Motion = 2
    }

    /// <summary>
    /// Powers of two but not marked as Flags; each value selects one tracking mode.
    /// </summary>
    internal enum MouseTracking
    {
        Normal = 1,		// normal tracking
        Hilite = 2,		// hilite tracking
        ButtonEvent = 4,	// button event tracking
        AnyEvent = 8		// any event tracking
    }
}
