/*
 * Sets the high attribute bit 0x8000 and leaves the color bits alone. ColorAccent.GetColor masks
 * this bit off, so it never changes the chosen color.
 */
using Markdig.Renderers;

namespace Rebex.MarkMan
{
    public sealed class UnderlineAccent : IAccent
    {
        public const ushort UnderscoreAttribute = 0x8000;
        
        public ConsoleCharacter WriteCharacter(ConsoleCharacter c)
        {
            return new ConsoleCharacter(
                c.Character,
                (ushort) (c.Attribute | UnderscoreAttribute)
            );
        }
    }
}
