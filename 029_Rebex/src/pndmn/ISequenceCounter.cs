/*
 * Adds Next to ISequenceNumber. Both use ulong, which gives 2^64 possible values.
 */
namespace pndmn {
    internal interface ISequenceCounter : pndmn.ISequenceNumber {
        ulong Next();
    }
}
