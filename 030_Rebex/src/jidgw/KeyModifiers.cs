/*
 * Flags for the Shift, Alt and Control modifier keys.
 */
using System;

namespace jidgw
{
    [Flags]
    internal enum KeyModifiers
    {
        None = 0,
        Shift = 1,
        Alt = 2,
        Control = 4,
        /// <summary>
        /// All is 1 | 2 | 4, which is 7.
        /// </summary>
        All = Shift | Alt | Control
    }
}
