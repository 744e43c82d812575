/*
 * An open SSH channel: writes plain or typed extended data, flushes, sends EOF, and closes with an
 * optional exit status.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal interface IChannel
    {
        bool IsClosed { get; }
        int ChannelId { get; }
        int Write(byte[] buffer, int offset, int count);
        int Write(int dataType, byte[] buffer, int offset, int count);
        void SendEof();
        void Close(int? exitStatus);
        void Flush();
        string ChannelType { get; }
    }
}
