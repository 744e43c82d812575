/*
 * Read-only ulong SequenceNumber; qnhpd adds NextSequenceNumber to it.
 */
namespace fenronix
{
    internal interface tnmff
    {
        ulong SequenceNumber { get; }
    }
}
