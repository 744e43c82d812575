/*
 * Bit flags for character categories; the values skip bit positions, leaving gaps between members.
 */
namespace swhhl {
    using System;

    [Flags]
    internal enum CharacterClass {
        Letter = 0x0001,
        Number = 0x0002,
        Space = 0x0004,
        LetterNumberStart = 0x0020,
        NumberSpaceStart = 0x0200,
        NumberSpaceEnd = 0x0400,
        /// <summary>
        /// The OR of all six members gives 0x0627.
        /// </summary>
        All = Letter | Number | Space | LetterNumberStart | NumberSpaceStart | NumberSpaceEnd,
    }
}
