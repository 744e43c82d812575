/*
 * Modifier keys take separate bits, so Shift|Control gives 5.
 */
namespace TerminalInternals
{
    internal enum KeyModifiers
    {
        Shift = 1,
        Alt = 2,
        Control = 4,
        Meta = 8
    }
}
