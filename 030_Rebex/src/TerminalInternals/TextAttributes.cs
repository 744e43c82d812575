/*
 * Attribute values are separate bits, so Bold|Underline gives 9.
 */
namespace TerminalInternals
{
    internal enum TextAttributes
    {
        None,
        Bold,
        Faint,
        Italic = 4,
        Underline = 8,
        Blink = 16,
        Inverse = 32
    }
}
