/*
 * Three-valued enum; PER treats TVW.I specially when skipping 0xF2 bytes after an ACK.
 */
namespace Rebex.TerminalEmulation
{
    internal enum TVW
    {
        B = 0,
        R = 1,
        I = 2,
    }
}
