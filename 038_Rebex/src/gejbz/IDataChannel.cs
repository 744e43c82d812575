/*
 * Byte channel with yvniy info, flagged sends, buffer-filling receives and an Available count.
 */
namespace gejbz
{
    internal interface IDataChannel
    {
        yvniy Info { get; }

        void Send(byte[] buffer, int offset, int count, SendFlags flags);

        int Receive(byte[] buffer, int offset, int count);

        int Available();
    }
}
