/*
 * Declares an internal enum with three values numbered 0 to 2.
 */
namespace Rebex.TerminalEmulation
{
    internal enum BPR
    {
        B = 0,
        R = 1,
        I = 2,
    }
}
