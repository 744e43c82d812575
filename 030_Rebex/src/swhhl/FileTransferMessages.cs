/*
 * Fixed message texts for the ends of a file transfer: already finished, cancelled, or the
 * connection closed by the remote sender or the remote receiver.
 */
namespace swhhl
{
    internal static class FileTransferMessages
    {
        public const string AlreadyFinished = "File transfer is already finished.";
        public const string Cancelled = "The file transfer was cancelled.";
        public const string SenderClosed = "Remote sender closed the connection.";
        public const string ReceiverClosed = "Remote receiver closed the connection.";
    }
}
