/*
 * Read-only view of a read sequence number.
 */
namespace swhhl {
internal interface IReadSequence {
	ulong Value { get; }
}
}
