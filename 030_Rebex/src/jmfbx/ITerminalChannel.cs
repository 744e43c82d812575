/*
 * Abstracts a terminal connection: status checks, sending text or bytes, a timeout, and closing.
 */
namespace jmfbx
{
    interface ITerminalChannel
    {
        bool IsConnected { get; }
        bool DataAvailable { get; }
        void SendText(string text);
        /// <summary>
        /// Only the count bytes starting at offset in buffer are meant to be sent.
        /// </summary>
        void SendData(byte[] buffer, int offset, int count);
        void SetTimeout(int timeout);
        void Close();
    }
}
