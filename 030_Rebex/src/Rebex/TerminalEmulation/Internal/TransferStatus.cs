/*
 * Transfer status codes; InProgress is zero, so a default status reads as still in progress.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum TransferStatus
    {
        Failed = 2,
        Completed = 1,
        InProgress = 0
    }
}
