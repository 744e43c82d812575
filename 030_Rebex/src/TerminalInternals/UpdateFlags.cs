/*
 * Flags enum where None is 0 and Redraw is 1.
 */
namespace TerminalInternals
{
    using System;

    [Flags]
    internal enum UpdateFlags
    {
        None,
        Redraw
    }
}
