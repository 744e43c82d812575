/*
 * Gives the direction of a transfer; None is zero, so a default value means no direction.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum TransferDirection
    {
        Send = 1,
        None = 0,
        Receive = 2
    }
}
