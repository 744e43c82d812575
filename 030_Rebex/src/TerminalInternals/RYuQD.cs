/*
 * Flag set of mouse buttons and a three-way feature state.
 */
using System;

namespace TerminalInternals;

[Flags]
internal enum MouseButtonFlags
{
    None = 0,
    Left = 0x01,
    Right = 0x02,
    Middle = 0x04,
    /// <summary>
    /// All is the bitwise OR of Left, Right and Middle: 1 | 2 | 4 = 7.
    /// </summary>
    All = 0x07,
}

internal enum FeatureState
{
    Default,
    Enabled,
    Disabled,
}
