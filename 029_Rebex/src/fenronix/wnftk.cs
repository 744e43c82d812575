/*
 * Read-only ulong SequenceNumber; srpdi extends it with NextSequenceNumber.
 */
namespace fenronix
{
    internal interface wnftk
    {
        ulong SequenceNumber { get; }
    }
}
