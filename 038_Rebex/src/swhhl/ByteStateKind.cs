/*
 * Byte-backed enum with three values; fields that are never set read as Value0.
 */
namespace swhhl {
    internal enum ByteStateKind : byte {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
