/*
 * Distinguishes two buffers, Primary and Alternate; Primary is the zero default.
 */
namespace TerminalInternals
{
    internal enum BufferKind
    {
        Primary,
        Alternate
    }
}
