/*
 * Bit flags for text attributes tied to blinking text; the values combine with bitwise OR.
 */
using System;
using Rebex;

namespace Rebex.TerminalEmulation;

[Flags]
public enum BlinkingText
{
    LightColor = 0x1,
    Italic = 0x2,
    Underline = 0x4,
    Bold = 0x8,
    InverseColor = 0x10,
    LightBackColor = 0x20
}
