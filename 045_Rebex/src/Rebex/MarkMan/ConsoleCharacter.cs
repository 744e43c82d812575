/*
 * Pairs a character with a 16-bit attribute word, laid out as two consecutive 16-bit fields. In
 * that word, the low four bits carry the foreground color and 0x8000 marks underline.
 */
using System.Runtime.InteropServices;

namespace Rebex.MarkMan
{
    [StructLayout(LayoutKind.Explicit)]
    public struct ConsoleCharacter
    {
        [FieldOffset(0)]
        public CharacterUnion Character;

        [FieldOffset(2)]
        public ushort Attribute;

        public ConsoleCharacter(char c, ushort attribute = 0)
        {
            Character = new CharacterUnion(c);
            Attribute = attribute;
        }

        public ConsoleCharacter(CharacterUnion c, ushort attribute = 0)
        {
            Character = c;
            Attribute = attribute;
        }

        public override string ToString()
        {
            // Shows the character in single quotes, for example 'a', and ignores the attribute.
            return string.Format(@"'{0}'", Character.Character);
        }

        /// <summary>
        /// Blank carries attribute 0, which ColorAccent.GetColor maps to Black.
        /// </summary>
        internal static readonly ConsoleCharacter Blank = new ConsoleCharacter(' ');
    }
}
