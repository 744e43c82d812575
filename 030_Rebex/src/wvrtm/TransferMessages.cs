/*
 * Holds fixed message texts for transfers that are finished, cancelled, or closed by the remote
 * side.
 */
namespace wvrtm {
    using System.IO;

    internal static class TransferMessages {
        public const string TransferAlreadyFinished = "File transfer is already finished.";
        public const string TransferCancelled = "The file transfer was cancelled.";
        /// <summary>
        /// Separate texts say whether the remote sender or the remote receiver closed.
        /// </summary>
        public const string RemoteSenderClosed = "Remote sender closed the connection.";
        public const string RemoteReceiverClosed = "Remote receiver closed the connection.";
    }
}
