/*
 * Declares an internal enum with four values numbered 1 to 4.
 */
namespace Rebex.TerminalEmulation
{
    internal enum EPR
    {
        B = 0x01,
        R = 0x02,
        I = 0x03,
        A = 0x04,
    }
}
