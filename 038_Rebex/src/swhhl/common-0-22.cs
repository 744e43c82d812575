/*
 * Declares more internal types: a segment handler delegate and enums for element kinds, feature
 * bits, numeric codes and a three-way choice.
 */
using swhhl;
using System;
using System.Diagnostics.CodeAnalysis;

namespace swhhl
{
    /// <summary>
    /// Has the same signature as SegmentProcessor but is a separate delegate type, so an instance
    /// of one cannot be assigned to the other without creating a new delegate.
    /// </summary>
    internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);

    /// <summary>
    /// Values 5, 12 and 13 have no name.
    /// </summary>
    internal enum ElementKind : int
    {
        Element1 = 1,
        Element2 = 2,
        Element3 = 3,
        Element4 = 4,
        Element6 = 6,
        Element7 = 7,
        Element8 = 8,
        Element9 = 9,
        Element10 = 10,
        Element11 = 11,
        Element14 = 14,
        Element15 = 15,
        Element16 = 16,
    }

    /// <summary>
    /// The combined members are ORs of single bits. Bits0And5 is 1 | 32 = 33 and Bits0And6And7 is 1
    /// | 64 | 128 = 193. Bits2To4And10 is 4 + 8 + 16 + 1024 = 1052.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : int
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit15 = 32768,
        Bits0And5 = 33,
        Bits0And6 = 65,
        Bits0And5And6 = 97,
        Bits0And6And7 = 193,
        Bits2To4And10 = 1052,
    }

    internal enum NumericCode : int {
        Code2 = 2,
        Code3 = 3,
        Code5 = 5,
        Code6 = 6,
        Code18 = 18,
        Code25 = 25,
        Code29 = 29,
        Code30 = 30,
        Code32 = 32,
        Code39 = 39,
        Code80 = 80,
        Code87 = 87,
        Code110 = 110,
        Code112 = 112,
        Code123 = 123,
        Code145 = 145,
        Code183 = 183,
        Code206 = 206,
        Code267 = 267,
    }

    internal enum ChoiceKind : int
    {
        Choice0 = 0,
        Choice1 = 1,
        Choice2 = 2,
    }
}
