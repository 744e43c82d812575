/*
 * Read-only view of a write sequence number.
 */
namespace swhhl {
internal interface IWriteSequence {
	ulong Value { get; }
}
}
