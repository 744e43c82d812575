/*
 * Six-valued enum that PER and VPR pass as the state of each transfer event.
 */
namespace Rebex.TerminalEmulation
{
    internal enum QPR
    {
        B = 0,
        R = 1,
        I = 2,
        A = 3,
        J = 4,
        C = 5,
    }
}
