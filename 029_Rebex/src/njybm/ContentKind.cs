/*
 * Byte-backed enumeration with three members numbered consecutively from zero.
 */
namespace njybm {
    internal enum ContentKind : byte {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
