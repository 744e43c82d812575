/*
 * Socket-like channel with a settable timeout, polling, send and receive over byte ranges that
 * return counts, and close.
 */
namespace swhhl {
    internal interface ISocketChannel {
        int Timeout {
            get; set;
        }

        bool Poll(int timeout);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
}
