/*
 * Constant user-facing messages for file transfer outcomes, and an enum for the transfer
 * direction.
 */
namespace TerminalInternals;

internal static class TransferMessages
{
    public const string AlreadyFinished = "File transfer is already finished.";

    public const string Cancelled = "The file transfer was cancelled.";

    /// <summary>
    /// Separate sender and receiver texts let the message name whichever remote side closed.
    /// </summary>
    public const string SenderClosed = "Remote sender closed the connection.";

    public const string ReceiverClosed = "Remote receiver closed the connection.";
}

internal enum TransferDirection
{
    Send,
    Receive,
}
