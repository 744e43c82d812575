/*
 * Contract for a channel that reports connected and available state, sends text or a byte range,
 * polls and closes.
 */
namespace swhhl
{
    internal interface IDataChannel
    {
        bool IsConnected { get; }
        bool IsAvailable { get; }

        void SendText(string text);
        void SendData(byte[] buffer, int offset, int count);
        void Poll(int p0);
        void Close();
    }
}
