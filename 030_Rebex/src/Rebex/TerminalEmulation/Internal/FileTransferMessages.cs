/*
 * Holds fixed message texts for transfer end states as compile-time constants, which are copied
 * into each use, so all callers share identical wording.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal static class FileTransferMessages
    {
        public const string SenderClosed = "Remote sender closed the connection.";
        public const string Cancelled = "The file transfer was cancelled.";
        public const string AlreadyFinished = "File transfer is already finished.";
        public const string ReceiverClosed = "Remote receiver closed the connection.";
    }
}
