/*
 * Write sequence number that can also be advanced.
 */
namespace swhhl {
internal interface IWriteSequenceCounter : IWriteSequence {
	ulong Increment();
}
}
