/*
 * Three character width classes; an uninitialized value reads as Narrow.
 */
namespace TerminalInternals
{
    internal enum CharacterWidth
    {
        Narrow,
        Wide,
        WideTrailing
    }
}
