/*
 * Transfer outcome codes; Success is zero, so an unassigned result reads as success.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum TransferResult
    {
        Success = 0,
        Error = 2,
        Cancelled = 1
    }
}
