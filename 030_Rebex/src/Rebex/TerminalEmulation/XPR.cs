/*
 * Declares an internal enum with two values, 0 and 1.
 */
namespace Rebex.TerminalEmulation
{
    internal enum XPR
    {
        B = 0,
        R = 1,
    }
}
