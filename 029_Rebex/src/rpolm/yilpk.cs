/*
 * A read-only sequence number, extended by nkoep and taken by ncsuw.rpojz.
 */
namespace rpolm
{
    internal interface yilpk
    {
        ulong SequenceNumber { get; }
    }
}
