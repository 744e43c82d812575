/*
 * Socket-like channel with a timeout, polling in microseconds, send, receive and close; send and
 * receive return integer counts.
 */
namespace tvxml
{
    internal interface ISocketChannel
    {
        int Timeout { get; set; }
        bool Poll(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
}
