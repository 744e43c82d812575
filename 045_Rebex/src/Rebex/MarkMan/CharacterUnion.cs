/*
 * Holds a character whose storage is shared with a byte field at the same offset, so both fields
 * view the same memory.
 */
using System.Runtime.InteropServices;

namespace Rebex.MarkMan
{
    [StructLayout(LayoutKind.Explicit)]
    public struct CharacterUnion
    {
        [FieldOffset(0)]
        public readonly char Character;

        [FieldOffset(0)]
        public readonly byte AsciiCharacter;

        public CharacterUnion(char c)
        {
            // The overlapping byte is assigned first to satisfy definite assignment; writing
            // Character afterwards overwrites those bytes.
            this.AsciiCharacter = 0;
            this.Character = c;
        }
    }
}
