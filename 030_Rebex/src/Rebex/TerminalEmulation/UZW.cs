/*
 * Declares an enum of four power-of-two values, without the Flags attribute.
 */
namespace Rebex.TerminalEmulation
{
    internal enum UZW
    {
        B = 1,
        R = 2,
        I = 4,
        A = 8,
    }
}
