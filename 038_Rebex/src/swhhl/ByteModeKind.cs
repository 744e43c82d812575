/*
 * Three-member enum stored in a byte, with Value0 as the default.
 */
namespace swhhl {
    internal enum ByteModeKind : byte {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
