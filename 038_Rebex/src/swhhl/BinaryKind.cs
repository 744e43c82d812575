/*
 * Two-valued enum whose zero member, Value0, is the default.
 */
namespace swhhl {
    internal enum BinaryKind {
        Value0 = 0,
        Value1 = 1,
    }

}
