/*
 * Tells the normal screen apart from the alternate screen.
 */
namespace TerminalInternals;

internal enum ScreenMode
{
    Normal,
    Alternate,
}
