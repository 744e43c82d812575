/*
 * Stages reported as a file transfer progresses, from transferring a file to completing the
 * transfer.
 */
namespace Rebex.TerminalEmulation;

public enum FileTransferProgressState
{
    FileTransferring,
    DataBlockTransferred,
    FileTransferred,
    TransferCompleted
}
