/*
 * Two-valued enum that VPR reads as the handler's choice: B sets Q, and R proceeds.
 */
namespace Rebex.TerminalEmulation
{
    internal enum TPR
    {
        B = 0,
        R = 1,
    }
}
