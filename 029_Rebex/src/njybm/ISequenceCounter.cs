/*
 * Extends ISequenceNumber with Next, which returns a ulong sequence value.
 */
namespace njybm {
    internal interface ISequenceCounter : ISequenceNumber {
        ulong Next();
    }
}
