/*
 * Declares an internal contract for objects that expose one read-only unsigned 64-bit value.
 */
namespace TlsCore {
	internal interface IUInt64Provider {
		ulong Value { get; }
	}
}
