/*
 * Socket-shaped contract with a Timeout, Send and Receive on an array slice that return ints,
 * Close, and afjeu, which takes microseconds and returns a bool.
 */
namespace huxpi
{
    internal interface mrfan
    {
        int Timeout { get; set; }
        bool afjeu(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
}
