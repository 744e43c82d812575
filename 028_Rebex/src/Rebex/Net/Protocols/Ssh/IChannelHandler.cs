/*
 * Logic serving a channel: Start gives it the channel and a command, and it then gets data,
 * end-of-file, close and terminal-size calls, plus Stop.
 */
namespace Rebex.Net.Protocols.Ssh
{
    using Packets;

    internal interface IChannelHandler
    {
        string Name { get; }
        int WindowSize { get; }
        void RequestTerminal(string terminal, int columns, int rows);
        void Start(IChannel channel, string command);
        void Stop();
        void OnDataReceived(byte[] buffer, int offset, int count);
        void OnEndOfFile();
        void OnClosed();
    }
}
