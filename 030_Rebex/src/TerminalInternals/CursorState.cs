/*
 * Three cursor states; the zero default value is Hidden.
 */
namespace TerminalInternals
{
    internal enum CursorState
    {
        Hidden,
        Visible,
        Blinking
    }
}
