/*
 * A read-only ulong sequence value. IRecordEncryptor takes one as its sequence source.
 */
namespace pndmn {
    internal interface ISequenceNumber {
        ulong Current { get;}
    }
}
