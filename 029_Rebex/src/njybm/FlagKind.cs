/*
 * Byte-backed enumeration with two members, zero and one.
 */
namespace njybm {
    internal enum FlagKind : byte {
        Value0 = 0,
        Value1 = 1,
    }
}
