/*
 * Three connection states; a default-initialized value reads as Disconnected.
 */
namespace TerminalInternals
{
    internal enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected
    }
}
