/*
 * Read sequence number that can also be advanced.
 */
namespace swhhl {
internal interface IReadSequenceCounter : IReadSequence {
	ulong Increment();
}
}
