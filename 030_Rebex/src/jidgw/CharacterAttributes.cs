/*
 * Text attribute values; each member past None is a distinct power of two, so several can be
 * combined with bitwise OR.
 */
namespace jidgw
{
    internal enum CharacterAttributes
    {
        None = 0,
        Bold = 1,
        Dim = 2,
        Italic = 4,
        Underline = 8,
        Blink = 16,
        Reverse = 32
    }
}
