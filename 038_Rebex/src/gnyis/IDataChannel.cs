/*
 * A channel that has a state, sends with powmp flags, receives into a buffer range and reports how
 * much is available.
 */
namespace gnyis;
internal interface IDataChannel
{
    agmkh State { get; }
    void Send(byte[] buffer, int offset, int count, powmp flags);
    int Receive(byte[] buffer, int offset, int count);
    int GetAvailable();
}
