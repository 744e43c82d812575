/*
 * Constant message texts for file transfers that are finished twice, are cancelled, or whose
 * remote sender or receiver closes the connection.
 */
namespace tjfzh;

internal static class FileTransferMessages
{
    public const string TransferAlreadyFinished = "File transfer is already finished.";
    public const string TransferCancelled = "The file transfer was cancelled.";
    public const string SenderClosedConnection = "Remote sender closed the connection.";
    public const string ReceiverClosedConnection = "Remote receiver closed the connection.";
}
