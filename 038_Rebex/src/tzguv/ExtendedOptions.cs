/*
 * Long-based option flags with None at zero and five single-bit options.
 */
namespace tzguv;

using System;

[Flags]
public enum ExtendedOptions : long
{
    None = 0L,
    OptionA = 1L,
    OptionB = 2L,
    OptionC = 4L,
    OptionD = 8L,
    OptionE = 16L
}
