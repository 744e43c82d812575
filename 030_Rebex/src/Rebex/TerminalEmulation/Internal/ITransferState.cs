/*
 * Pairs a settable enabled switch with a read-only transfer status value.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal interface ITransferState
    {
        bool IsEnabled { get; set; }
        TransferStatus Status { get; }
    }
}
