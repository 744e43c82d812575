/*
 * Exposes the current sequence number as a read-only unsigned 64-bit value.
 */
namespace njybm {
    internal interface ISequenceNumber {
        ulong Current {
            get;
        }

    }
}
