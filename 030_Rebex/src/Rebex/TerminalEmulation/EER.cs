/*
 * Holds four message strings for a finished, cancelled or closed file transfer, as compile-time
 * constants.
 */
namespace Rebex.TerminalEmulation
{
    internal static class EER
    {
        public const string B = "File transfer is already finished.";
        public const string R = "The file transfer was cancelled.";
        public const string I = "Remote sender closed the connection.";
        public const string A = "Remote receiver closed the connection.";
    }
}
